/*
 * Runs a table of sound and effect components through trigger enters, trigger exits and animation
 * events, and scores each component's visible output to check the direction of each change.
 * Further tests cover a fading fall sound, footsteps that play only over ground, and scene loads
 * that keep one music object and one UI object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cinemachine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J36_SoundAndMusic : HostTest
{
    // "Type|action|...": @Tag/^Tag = trigger enter/exit, else animation event. Each starts a sound, effect,
    // animator trigger or shake; '-' stops one, '=' changes nothing at once.
    static readonly string[] Table = ("DeadWater|@Player;ObjectHit|@BOX;chesingSounds|@FallingBoxs;SnakeChecker|@Water;EvilHeadDetacted|@EvilHead;"
        + "MovingPlatformSound|@Player;SoundByvelocity|@Player|-^Player;FallingDownSound|@Player|=^Player;MenuSound|CreateSoundSwitchKey;"
        + "MusicControllerLevel20th|-StopIntro|CreateLoop;TimerForMusic|outroSounds|-Stop;BellPlatform|CreateAudio;CrowSounds|createHitSpikeSound;"
        + "CastleKnightJumps|createLeftE|createRightE|LeftSoundAttack|RightSoundAttack;MonsterSounds|CreateSteps|CreateScreem|CreateDown|CreatDownShke|Createmusicly;"
        + "rooferEnemySounds|CreateIdleSounds|CreateAttackSounds|CreateGroundSounds|CreateHurtSounds|CreateScreemSounds|CreateDustAttackEffact;"
        + "WormEffacts|Sahke|effactRcoks|effactRcoksTwo|SoundRcoks;LandAttackCaller|OnAnimBox|OnAnimBird|OnDizzAnim|OnHitEffact|OnHitLandEffact;"
        + "WallBroke|WallBroker|DoorOpner;DrillDetqcter|EndAnimeDetacted;MusicInstrumantControlAnim|InstrumentAnima|Shaker|Effact").Split(';');
    /// <summary>
    /// These animator trigger names are summed into the effect score, so any of them firing raises
    /// it.
    /// </summary>
    static readonly string[] Triggers = "OnAttack ,OnAttack3,OnAttack4,WallOff,DoorOff,Attack,Attack2,Dig".Split(',');

    [Fact]
    public void TriggersHooksAndMusic()
    {
        var C = new Dictionary<string, Component>();
        CinemachineBasicMultiChannelPerlin noise = null; FootSteps fs = null; Transform ground = null;
        Host.Scene(() =>
        {
            var cam = Obj("VCam"); cam.AddComponent<CinemachineShake>();
            noise = cam.AddComponent<CinemachineVirtualCamera>().AddCinemachineComponent<CinemachineBasicMultiChannelPerlin>();
            // Each table type is found in the assembly that holds DeadWater, built with
            // TheGameObject active, and given its own AudioSource.
            foreach (var t in Table.Select(l => l.Split('|')[0]))
                (C[t] = Rig.Make(typeof(DeadWater).Assembly.GetType(t), "-TheGameObject")).gameObject.AddComponent<AudioSource>();
            var body = Obj("Body"); body.SetActive(false);
            var f = Obj("Feet"); f.AddComponent<AudioSource>(); fs = f.AddComponent<FootSteps>();
            var pm = fs.PlayerMovement = body.AddComponent<PlayerMovement>(); var pw = fs.PlayerMovemonetWithoutx2j = body.AddComponent<PlayerMovemonetWithoutx2j>();
            // The two ground checks are at x = 0 (the body) and x = 5, and both test against layer
            // mask 1 << 8.
            pm.groundCheck = body.transform; pw.groundCheck = Obj("Check", 5).transform; pm.groundLayer = pw.groundLayer = 1 << 8;
            (ground = Obj("Ground", layer: "Ground").transform).gameObject.AddComponent<BoxCollider2D>();
        });
        Host.Frame();
        // After the first frame, TimerForMusic's `other` field must still be null.
        Assert.True(((TimerForMusic)C["TimerForMusic"]).other == null);
        // The score is 1 when the camera is shaking, plus 1 for each playing AudioSource or
        // ParticleSystem field, plus 1 for each inactive GameObject field, plus the trigger counts
        // of each Animator field; deactivating TheGameObject therefore raises the score.
        int Fx(Component c) => (noise.m_AmplitudeGain > 0 ? 1 : 0) + c.GetType().GetFields().Select(f => f.GetValue(c)).Sum(v =>
            v is AudioSource a && a.isPlaying || v is ParticleSystem q && q.isPlaying || v is GameObject g && !g.activeSelf ? 1 : v is Animator n ? Triggers.Sum(n.TriggerCount) : 0);
        foreach (var p in Table.Select(l => l.Split('|')))
            foreach (var a in p.Skip(1))
            {
                var c = C[p[0]]; var z = c.GetComponent<Collider2D>(); var m = a.TrimStart('-', '=');
                // Amplitude is reset to 0 before each step, so a shake from that step adds exactly
                // 1.
                noise.m_AmplitudeGain = 0;
                int before = Fx(c);
                // The tag is the action text after its first character; it only matters for enter
                // and exit rows.
                var other = Obj("Other", tag: m[1..]).AddComponent<BoxCollider2D>();
                if (m[0] == '@') Host.TriggerEnter(z, other);
                else if (m[0] == '^') Host.TriggerExit(z, other);
                else Host.AnimationEvent(c.gameObject, m);
                // For "SoundByvelocity|@Player|-^Player", entering with a Player collider must
                // raise the score and exiting must lower it.
                Assert.True(Math.Sign(Fx(c) - before) == (a[0] == '-' ? -1 : a[0] == '=' ? 0 : 1), p[0] + " " + a);
            }

        // After the "=^Player" exit, the fall sound plays below full volume on the next frame; by
        // 0.1 s later it has stopped and its volume is back at 1.
        var fall = ((FallingDownSound)C["FallingDownSound"]).FallingSound;
        Host.Frame();
        Assert.True(fall.isPlaying && fall.volume < 1);
        Host.Run(0.1f);
        Assert.Equal((false, 1f), (fall.isPlaying, fall.volume));

        // A step plays only when ground lies under one of the checks at x = 0 or x = 5, so ground
        // at 9 gives no one-shot.
        foreach (var x in new[] { 9, 0, 5 })
        {
            var clip = new AudioClip();
            Set(fs, "clips", new[] { clip });
            ground.position = Vector3.right * x;
            Host.AnimationEvent(fs.gameObject, "Setp");
            Assert.Equal(x == 9 ? null : clip, fs.GetComponent<AudioSource>().LastOneShot);
        }
    }

    [Fact]
    public void OneMusicObjectSurvivesLoads()
    {
        GameObject M() { var m = Obj("Music", tag: "music"); m.AddComponent<DontDestroy>(); return m; }
        GameObject music = null, ui = null, level = null;
        // Scene B builds its own music and UI objects, so two frames after loading it, only the
        // originals may remain and the Level object must be destroyed.
        Host.SceneNames.AddRange(new[] { "A", "B" });
        Host.SceneBuilders["B"] = () => { M(); Obj("UI").AddComponent<UiDontDestroy>(); };
        Host.Scene(() => { music = M(); (ui = Obj("UI")).AddComponent<UiDontDestroy>(); level = Obj("Level"); });
        SceneManager.LoadScene(1);
        Host.Frames(2);
        Assert.True(GameObject.FindGameObjectsWithTag("music").Single() == music && UnityEngine.Object.FindObjectsOfType<UiDontDestroy>().Single().gameObject == ui && !level);
    }
}
