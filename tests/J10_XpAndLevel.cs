/*
 * Checks XP pickups and how their results are saved across Host.Reset. Build makes a scene with a
 * LevelSystem, a one-level pickup, an x3 pickup and an XpLoader. Only saved state crosses a reset.
 * SavePlayerXPOn carries the XpPointON flag, and the LevelSaver added in the second session
 * carries the level, which the loader reads back when the player touches it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J10_XpAndLevel : HostTest
{
    Collider2D pl, lpC, x3C, loadC; LevelSystem ls; LevelUpPoints lp; XPPOINTX3 x3;

    void Build()
    {
        Host.Scene(() =>
        {
            pl = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
            ls = Obj("Levels").AddComponent<LevelSystem>(); ls.levelText = ls.gameObject.AddComponent<Text>();
            lpC = Obj("Xp").AddComponent<BoxCollider2D>(); lp = lpC.gameObject.AddComponent<LevelUpPoints>();
            (lp.LevelSystem, lp.XpSound, lp.XpAnim) = (ls, lpC.gameObject.AddComponent<AudioSource>(), lpC.gameObject.AddComponent<Animator>());
            x3C = Obj("X3").AddComponent<BoxCollider2D>(); x3 = x3C.gameObject.AddComponent<XPPOINTX3>();
            (x3.LevelSystem, x3.X3Sound, x3.X3Anim) = (ls, x3C.gameObject.AddComponent<AudioSource>(), x3C.gameObject.AddComponent<Animator>());
            loadC = Obj("Loader").AddComponent<BoxCollider2D>(); loadC.gameObject.AddComponent<XpLoader>().LevelSystem = ls;
        });
        Host.Frame();
    }

    [Fact]
    public void PickupsRaiseLevelWhichIsSavedAndLoaded()
    {
        string path = Application.persistentDataPath;
        Build();
        lp.LoadPlayerXPOn();
        Assert.Equal("1", ls.levelText.text);
        Host.TriggerEnter(lpC, pl);
        // The pickup disables its own collider, so it can be collected only once.
        Assert.True(lp.XpPointON && !lpC.enabled && lp.XpSound.isPlaying && lp.XpAnim.TriggerCount("XpGone") == 1);
        Assert.Equal((2, "2"), (ls.level, ls.levelText.text));
        lp.SavePlayerXPOn();

        Host.Reset(path); Build();
        Assert.False(lp.XpPointON);
        lp.LoadPlayerXPOn();
        Assert.True(lp.XpPointON);
        Host.TriggerEnter(x3C, pl);
        Assert.True(x3.X3Sound.isPlaying && x3.X3Anim.TriggerCount("x3Gone") == 1);
        // After the reset the level is back at 1, so the x3 pickup adds 3 (1 to 4).
        Assert.Equal((4, "4"), (ls.level, ls.levelText.text));
        // The saver is added only now, and the level 4 read back in the third session comes from
        // it.
        Obj("Saver").AddComponent<LevelSaver>().LevelSystem = ls;
        Host.Frame();
        lp.SavePlayerXPOn();

        Host.Reset(path); Build();
        Assert.Equal(1, ls.level);
        // The level stays at 1 until the player touches the loader, which restores 4.
        Host.TriggerEnter(loadC, pl);
        lp.LoadPlayerXPOn();
        Assert.Equal((4, "4", true), (ls.level, ls.levelText.text, lp.XpPointON));
    }
}
