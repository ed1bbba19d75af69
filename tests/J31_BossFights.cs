/*
 * Builds one arena in which many boss scripts share the boss enemy, the animator a and the audio
 * sources, then walks a fight through its stages. Entering the zone switches from intro to fight
 * music and starts the trick, and frames then run out the trick, open the drills and collect
 * attack indices. Animation events spawn adds and switch the crow music. Damage to the boss shows
 * the new horn, and its death swaps the intro UI for the jellies, raises the worms and hides the
 * wall. The last jelly's death moves to the second camera and outro music.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J31_BossFights : HostTest
{
    /// <summary>
    /// C adds a component to the given object, or to a new one when none is passed; G makes an
    /// object with the given active state.
    /// </summary>
    static T C<T>(GameObject o = null) where T : Component => (o ?? new GameObject()).AddComponent<T>();
    static GameObject G(bool on) { var o = new GameObject(); o.SetActive(on); return o; }
    static enemy E(int h) { var e = C<enemy>(); e.health = h; e.anim = C<Animator>(e.gameObject); return e; }

    enemy boss, j2, j3; Animator a, ev; BoxCollider2D zone, p; SpriteRenderer old; AudioSource[] s; TrickBossArea t; Drill1 d1;
    GameObject o, bar, ui1, jelly, iBoss, ui2, cam1, cam2, horn, wall, col; GameObject[] ws;

    [Fact]
    public void FightFollowsEntryTimeAndBossHealth()
    {
        Host.Scene(() =>
        {
            // s[0] and s[1] are the starter's intro and fight music, s[2] to s[4] are the fourth
            // boss's intro, loop and outro, s[5] is the trick hurt sound, and s[6] to s[8] are the
            // crow intro, fight and end.
            s = Enumerable.Range(0, 9).Select(_ => C<AudioSource>()).ToArray();
            var m = C<MusicControllerBoss4Th>(); (m.IntroMusic, m.LoopMusic, m.OutroMusic) = (s[2], s[3], s[4]);
            boss = E(1300); boss.healthSlider = C<Slider>(); j2 = E(10); j3 = E(10);
            p = C<BoxCollider2D>(Obj("P", tag: "Player")); o = Obj("Arena"); zone = C<BoxCollider2D>(o); a = C<Animator>(o);
            (bar, jelly, ui2, cam2, horn, ui1, iBoss, cam1, wall, col) = (G(false), G(false), G(false), G(false), G(false), G(true), G(true), G(true), G(true), G(true));
            ws = new[] { G(false), G(false), G(false), G(false) };
            var bs = C<BossStarter>(o); (bs.IntroMusic, bs.FightMusic, bs.Healthbar, bs.enemy) = (s[0], s[1], bar, boss);
            var h = C<HealthDetactedWorms>(o); (h.enemy, h.Theboss, h.TheIntroBoss, h.UIFirstIntro, h.UIBOSSJELLIES) = (boss, jelly, iBoss, ui1, ui2);
            var ec = C<enemiesController>(o); (ec.enemy, ec.WallSpider, ec.SmallWorms1, ec.SmallWorms2, ec.SmallWorms3) = (boss, ws[0], ws[1], ws[2], ws[3]);
            var b2 = C<boss2Effacts>(o); (b2.enemy, b2.OldHorn, b2.NewHorn, b2.LilEnemy, b2.TopEnemy) = (boss, old = C<SpriteRenderer>(), horn, Host.Prefab("Lil"), Host.Prefab("Top"));
            (b2.TranPoint1, b2.TranPoint3) = (Obj("T1", 1).transform, Obj("T3", 5).transform);
            var sc = C<SpikesController>(o); (sc.SpikeAnim, sc.enemyone) = (a, boss);
            var np = C<BrokeNpcPlatform>(o); (np.npcANIM, np.enemy) = (a, boss);
            var wl = C<Wallend>(o); (wl.BossUiSlider, wl.wall, wl.wallAnim) = (boss.healthSlider, wall, a);
            var bj = C<BossControllerJellies>(o);
            (bj.enemyOne, bj.enemyTwo, bj.enemyThree, bj.CameraObjec1, bj.CameraObjec2, bj.BossAnim, bj.BossMusicController) = (boss, j2, j3, cam1, cam2, a, m);
            ev = C<Animator>(); C<EvilEffactsAndSounds>(ev.gameObject);
            t = C<TrickBossArea>(o); (t.Col, t.BossHurtAudio) = (col, s[5]);
            var ta = C<TrickeAlart>(o); (ta.BossAnim, ta.TrickBossArea) = (a, t);
            var ds = C<DrillSpiker>(o); (ds.Drill1, ds.Drill2, ds.SpikesAnim) = (d1 = C<Drill1>(o), C<Drill2>(o), a);
            var cm = C<CrowMusicController>(o); C<StartLoopFight>(o).CrowMusicController = C<EndMusicCrowFight>(o).CrowMusicController = cm;
            (cm.IntroMusic, cm.FightMusic, cm.EndMusic) = (s[6], s[7], s[8]);
        });
        int T(string n) => a.TriggerCount(n);
        var (i5, i8) = (new HashSet<int>(), new HashSet<int>());
        // F runs n frames and records every AttackIndex seen on both animators.
        void F(int n) { for (int i = 0; i < n; i++) { Host.Frame(); i5.Add(a.GetInteger("AttackIndex")); i8.Add(ev.GetInteger("AttackIndex")); } }
        Host.Frame();
        // After one frame the intro music has played once and given way to the loop.
        Assert.True(s[0].isPlaying && !bar.activeSelf && !horn.activeSelf && s[2].PlayCount == 1 && !s[2].isPlaying && s[3].isPlaying && T("Attack") == 0);
        Host.TriggerEnter(zone, p);
        Host.AnimationEvent(o, "DrillTwoAnimation");
        Assert.True(!s[0].isPlaying && s[1].isPlaying && bar.activeSelf && T("StartBoss") == 1 && t.PlayerIsOnTrick && !col.activeSelf && s[5].isPlaying);
        F(55);
        int n = T("OnTrick");
        F(190);
        // The trick ended between 55 and 245 frames after entry, with no further OnTrick and no
        // drill yet.
        Assert.True(!t.PlayerIsOnTrick && n > 40 && T("OnTrick") == n && T("Open") + T("AttackDrilling") == 0);
        F(10);
        Assert.True(T("Open") == 1 && T("AttackDrilling") == 1 && d1.Timer == 5);
        // Over these frames the attack index took every value 0 to 4 on a and 0 to 7 on ev.
        Assert.True(i5.SetEquals(Enumerable.Range(0, 5)) && i8.SetEquals(Enumerable.Range(0, 8)));
        // 256 frames ran in all, 1 + 55 + 190 + 10; ev attacked on each of them and a on all but
        // one.
        Assert.Equal((255, 256), (T("Attack"), ev.TriggerCount("Attack")));
        foreach (var e in new[] { "DrillOneAnimation", "SkipIntro", "FightMusic", "CreateEnemy1", "CreateEnemy3" }) Host.AnimationEvent(o, e);
        Host.Frame();
        Assert.True(d1.Timer < 5 && !s[6].isPlaying && s[7].isPlaying);
        // The spawned adds sit at the x of the two transition points, 1 and 5.
        Assert.Equal((1f, 5f), (GameObject.Find("Lil(Clone)").transform.position.x, GameObject.Find("Top(Clone)").transform.position.x));
        Host.AnimationEvent(o, "FightMusicEnd");
        Assert.True(!s[7].isPlaying && s[8].isPlaying);

        boss.TakeDamage(100); Host.Frame();
        Assert.True(horn.activeSelf && !old.enabled && ui1.activeSelf && wall.activeSelf);
        // 1300 - 100 - 1200 = 0 kills the boss; j2 also dies but j3 lives, so the jellies' Death
        // waits.
        boss.TakeDamage(1200); j2.TakeDamage(10); Host.Frame();
        Assert.True(!ui1.activeSelf && jelly.activeSelf && !iBoss.activeSelf && ui2.activeSelf && ws.All(w => w.activeSelf) && !wall.activeSelf && !s[1].isPlaying);
        Assert.True(T("Dead") * T("slide") * T("OpenDoor") > 0 && cam1.activeSelf && T("Death") == 0);
        j3.TakeDamage(10); Host.Frame();
        Assert.True(!cam1.activeSelf && cam2.activeSelf && T("Death") > 0);
        Host.AnimationEvent(o, "MusicEnd");
        Assert.True(s[4].isPlaying && !s[3].isPlaying);
    }
}
