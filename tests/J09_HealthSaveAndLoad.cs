/*
 * Tests health persistence through two trigger objects. Touching the save collider as the player
 * stores playerHealth. Touching the load collider as the player restores it and refreshes the text
 * and slider. A LevelSystem save and load in between must leave the stored health intact.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J09_HealthSaveAndLoad : HostTest
{
    [Fact]
    public void SaveLoadAndIncrease()
    {
        HealthController hc = null; Text tx = null; Collider2D pl = null, sv = null, ld = null;
        Host.Scene(() =>
        {
            var p = Obj("P", tag: "Player"); pl = p.AddComponent<BoxCollider2D>(); hc = p.AddComponent<HealthController>();
            Set(hc, "healthText", tx = Obj("T").AddComponent<Text>()); hc.healthBar = Obj("B").AddComponent<Slider>(); hc.healthBar.maxValue = 100;
            sv = Obj("Save").AddComponent<BoxCollider2D>(); sv.gameObject.AddComponent<HealthSaver>().HealthController = hc;
            ld = Obj("Load").AddComponent<BoxCollider2D>(); ld.gameObject.AddComponent<HealthLoader>().HealthController = hc;
        });
        hc.LoadPlayerHealth();
        var ls = Obj("L").AddComponent<LevelSystem>(); ls.level = 3; ls.SavePlayer();
        hc.playerHealth = 63;
        Host.TriggerEnter(sv, pl);
        ls.level = 1; ls.LoadPlayer();
        Assert.Equal(3, ls.level);
        hc.playerHealth = 20;
        // A collider that is not the tagged player must leave health at 20.
        Host.TriggerEnter(ld, Obj("E").AddComponent<BoxCollider2D>());
        Assert.Equal(20, hc.playerHealth);
        Host.TriggerEnter(ld, pl);
        Assert.True(hc.playerHealth == 63 && tx.text == "63" && hc.healthBar.value == 63);
        hc.playerHealth = 80;
        // From 80, IncreaseHealth(50) is expected to give 84.
        hc.IncreaseHealth(50);
        Assert.Equal(84, hc.playerHealth);
    }
}
