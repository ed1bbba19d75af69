/*
 * Checks the coins. A second controller is destroyed so the first stays Instance, and each pickup
 * removes the coin, fires XpGone and adds the coin's value to the saved count.
 */
using Steamworks;
using UnityEngine;
using Xunit;

public class J26_Coins : HostTest
{
    [Fact]
    public void CoinsAddUpSaveAndUnlockOnce()
    {
        // The count is seeded at 5, so one 2-value pickup gives 7 without the achievement, and
        // three give 11 with it, stored once.
        PlayerPrefs.SetInt("CoinCount", 5);
        CoinController cc = null, dup = null;
        var p = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
        Host.Scene(() => { cc = Obj("Coins").AddComponent<CoinController>(); dup = Obj("Coins2").AddComponent<CoinController>(); });
        Host.Frame();
        Assert.Same(cc, CoinController.Instance); Assert.True(dup == null);
        void Pick()
        {
            var c = Zone<Coin>(); c.coinValue = 2;
            Host.TriggerEnter(C(c), p); Host.Frame();
            // c == null uses Unity's destroyed-object check, so it confirms the coin was removed.
            Assert.True(c == null); Assert.Equal(1, c.animator.TriggerCount("XpGone"));
        }
        Pick();
        SteamUserStats.GetAchievement("coin_LevelOne", out bool got);
        Assert.Equal(7, PlayerPrefs.GetInt("CoinCount")); Assert.False(got);
        Pick(); Pick();
        SteamUserStats.GetAchievement("coin_LevelOne", out got);
        Assert.Equal(11, PlayerPrefs.GetInt("CoinCount")); Assert.True(got); Assert.Equal(1, SteamUserStats.StoreCount);
    }
}
