/*
 * Covers the scene switch scripts. Switch makes a component and fills its sceneName and transition
 * fields by name. The first test goes from scene A to B through a trigger. The second test chains
 * a restart collider, a countdown, two enemy-driven switchers and a long-press button.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class J17_SceneSwitches : HostTest
{
    static T Make<T>(string name, string tag = null) where T : Component => Obj(name, tag: tag).AddComponent<T>();
    static T Switch<T>(string scene) where T : Component
    {
        var c = Make<T>(typeof(T).Name); Set(c, "sceneName", scene); Set(c, "transition", c.gameObject.AddComponent<Animator>());
        return c;
    }
    static enemy Enemy() { var e = Make<enemy>("Enemy"); e.anim = e.gameObject.AddComponent<Animator>(); return e; }

    [Fact]
    public void TriggerThenWorldPlacesPlayer()
    {
        // prevScene is static, so it is seeded with a value the test can see being replaced.
        SceneSwitch.prevScene = "X";
        Host.SceneNames.AddRange(new[] { "A", "B" });
        Collider2D pl = null; GameObject locked = null, last = null;
        // Builds a player and a World object. World gets (5,2) as its placement and prev as its
        // previous-scene name.
        void W(string prev)
        {
            pl = Make<BoxCollider2D>("Player", "Player");
            var w = Make<World>("World"); w.player = pl.transform; w.posX = 5; w.posY = 2; w.previous = prev;
            w.LockedPhoto = locked = Obj("Locked"); locked.SetActive(false); w.LastScene = last = Obj("Last");
        }
        Host.SceneBuilders["B"] = () => W("A");
        SceneSwitchTrigger t = null;
        // The starting scene's World is told "B" and the B builder's World is told "A". Only the
        // second matches the scene just left, and only that one moves the player.
        Host.Scene(() => { W("B"); t = Switch<SceneSwitchTrigger>("B"); });
        Host.Frame();
        Assert.Equal((0f, false), (pl.transform.position.x, locked.activeSelf));
        Host.TriggerEnter(t.gameObject.AddComponent<BoxCollider2D>(), pl);
        Assert.Equal(1, t.transition.TriggerCount("CloseUI"));
        // The load comes between 0.9 and 1.1 after the trigger, once CloseUI has fired.
        Host.Run(0.9f);
        Assert.Equal(0, Host.LoadCount);
        Host.Run(0.2f);
        Assert.Equal((1, "A", "B"), (Host.LoadCount, SceneSwitch.prevScene, SceneSwitch.currentScene));
        // pl now refers to the player rebuilt by scene B's builder, which was moved to (5,2). Its
        // World shows the locked photo and hides the last-scene object.
        Assert.Equal((5f, 2f, true, false), (pl.transform.position.x, pl.transform.position.y, locked.activeSelf, last.activeSelf));
    }

    [Fact]
    public void RestartCountdownBossDeathsAndLongClick()
    {
        Host.SceneNames.AddRange(new[] { "Menu", "R", "End", "Boss" });
        Host.ActiveScene = 1;
        Text txt = null; Collider2D pl = null, rs = null;
        Host.Scene(Host.SceneBuilders["R"] = () =>
        {
            pl = Make<BoxCollider2D>("Player", "Player");
            rs = Make<BoxCollider2D>("Restart"); rs.gameObject.AddComponent<restartingInStart>();
            txt = Make<Text>("Timer"); txt.gameObject.AddComponent<CountDownTimer>().levelToLoad = "End";
        });
        // After one second the restart collider reloads scene R, whose builder makes a new timer
        // text.
        Host.Run(1);
        Host.TriggerEnter(rs, pl);
        Host.Frame();
        Assert.Equal((1, 1), (Host.LoadCount, Host.ActiveScene));
        DeadSwitchDetacted d = null; EndingCinematicSwitcher ec = null;
        Host.SceneBuilders["End"] = () =>
        {
            Make<SceneSwitch>("Switch");
            (d = Switch<DeadSwitchDetacted>("Boss")).enemy = Enemy();
            (ec = Switch<EndingCinematicSwitcher>("End")).enemy = Enemy();
        };
        var shown = "";
        // A text is appended only when the string does not already end with it. A countdown from 8
        // therefore reads 876543210.
        while (Host.LoadCount == 1) { Host.Frame(); if (!shown.EndsWith(txt.text)) shown += txt.text; }
        Assert.StartsWith("876543210", shown);
        Assert.Equal(2, Host.ActiveScene);
        // Time.time includes the first second of the test and lands between 8.9 and 9.2 when End
        // loads.
        Assert.InRange(Time.time, 8.9f, 9.2f);

        // 70 damage sets EvilIsLow and fires CloseUI. Half a second later End, index 2, is loaded
        // again as the third load.
        ec.enemy.TakeDamage(70);
        Host.Frames(2);
        Assert.True(ec.EvilIsLow && ec.transition.TriggerCount("CloseUI") == 1);
        Host.Run(0.5f);
        Assert.Equal((3, 2), (Host.LoadCount, Host.ActiveScene));

        // After 100 damage the boss switcher waits between 2.9 and 3.1 before CloseUI, then loads
        // Boss, index 3, within another second.
        d.enemy.TakeDamage(100);
        Host.Run(2.9f);
        Assert.Equal(0, d.transition.TriggerCount("CloseUI"));
        Host.Run(0.2f);
        Assert.Equal((true, 2), (d.transition.TriggerCount("CloseUI") > 0, Host.ActiveScene));
        Host.Run(1);
        Assert.Equal((4, 3), (Host.LoadCount, Host.ActiveScene));

        while (Host.SceneNames.Count <= 32) Host.SceneNames.Add("L" + Host.SceneNames.Count);
        int clicks = 0;
        var lc = Make<LongClickButton>("Skip"); lc.gameObject.AddComponent<Animator>(); lc.requiredHoldTime = 1;
        lc.fillImage = Make<Image>("Fill"); lc.onLongClick = new UnityEvent(); lc.onLongClick.AddListener(() => clicks++);
        Host.Frame();
        lc.OnPointerDown(null);
        Host.Run(0.5f);
        // Half of a one-second hold fills about half the image, and releasing empties it.
        Assert.InRange(lc.fillImage.fillAmount, 0.4f, 0.6f);
        lc.OnPointerUp(null);
        Assert.Equal(0, lc.fillImage.fillAmount);
        lc.OnPointerDown(null);
        Host.Run(0.9f);
        Assert.Equal(0, clicks);
        Host.Run(0.2f);
        // Subtracting the four earlier loads leaves only the load from the long click, which fires
        // once between 0.9 and 1.1 of holding.
        Assert.Equal((1, 32, 1), (clicks, Host.ActiveScene, Host.LoadCount - 4));
    }
}
