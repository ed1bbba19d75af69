/*
 * Checks cutscene components that activate and deactivate GameObject fields on timers, on player
 * trigger enter and on animation events. Each timed expectation goes into a list of delay and
 * predicate pairs; a loop then steps time in 0.1 s frames and records when each predicate first
 * holds. The Rig helper builds components with reflection-filled fields and compares field
 * activity against "-"-prefixed name lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class J35_Cutscenes : HostTest
{
    [Fact]
    public void TimedAndTriggeredSwaps()
    {
        // Each entry pairs the delay in seconds with the state expected after it.
        var due = new List<(float d, Func<bool> ok)>();
        T Due<T>(float d, T c, params string[] f) where T : Component { due.Add((d, () => Rig.Is(c, f))); return c; }
        // The same list both builds and checks, and Make and Is read "-" in opposite ways, so
        // every listed field must flip: for "-AnimPlayer" and "Player", AnimPlayer starts active
        // and Player inactive, and after the delay AnimPlayer must be inactive and Player active.
        void Timed<T>(float d, params string[] f) where T : Component => Due(d, Rig.Make<T>(f), f);
        Component[] zones = null; SwitchPlayersToAnim sp = null; StartingCutScene st = null; Scene9L4CutScene s9 = null; EndCinematic e = null;
        Host.Scene(() =>
        {
            Timed<CutsceneFirstS>(8, "-AnimPlayer", "Player");
            Timed<CutsceneL5S4>(3.5f, "-AnimPlayer", "Player", "Camera");
            Timed<CutsceneL5S7>(12.4f, "-AnimPlayer", "Player");
            Timed<timercutscene>(2.2f, "playerGameoBJECT", "Camera", "-Camera2");
            Timed<gravityOnPlayer>(2, "GravityPlayer");
            // At 100 s this is the latest due entry, and it sets the loop bound of 100.3 s.
            Due(100, Rig.Make<BugControllerTimer>("-BugShooterOne", "-BugShooterTwo"), "BugShooterOne", "BugShooterTwo");
            // The loop leaves `e` as the instance built with offset 2, so the skip acts on it; its
            // three checks are due at 2, 8 and 12.25 s.
            foreach (var o in new[] { 44, 2 })
            {
                e = Due(o, Rig.Make<EndCinematic>("-Panl", "-CPlayer", "-CBossObject", "-button"), "-Panl", "Scene", "-button");
                Due(o + 6, e, "Player", "Camera", "-CPlayer", "BossObject", "-CBossObject");
                Due(o + 10.25f, e, "Rook");
            }
            zones = new Component[] { sp = Due(5, Rig.Make<SwitchPlayersToAnim>("-PlayerOld"), "PlayerNew", "-PlayerAnim"),
                Due(3, Rig.Make<SwitchToVideo>("-Player"), "videoPanal", "-Player"), Rig.Make<StartCutScene>(), st = Rig.Make<StartingCutScene>("-PlayerOld", "-Camera"),
                Due(0, Rig.Make<ChangesceneColors>("-ObjectOn", "-ObjectTwo"), "-ObjectOn", "-ObjectTwo", "BlackScreen", "Bubble", "EvilFace") };
            // The static cutscene flag, set by the trigger below, must clear 5 s into the run.
            due.Add((5, () => !StartCutScene.isCutsceneOn));
            // The collider starts disabled so the assertion can show that the trigger enables it.
            st.NewPlayer.AddComponent<BoxCollider2D>().enabled = false;
            s9 = Rig.Make<Scene9L4CutScene>();
        });
        Host.Frame(0.1f);
        e.SkipCinematic();
        var player = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
        foreach (var c in zones) Host.TriggerEnter(c.GetComponent<Collider2D>(), player);
        Assert.True(StartCutScene.isCutsceneOn && Rig.Is(sp, "-PlayerOld", "PlayerAnim") && Rig.Is(st, "-PlayerOld", "-Camera", "NewPlayer", "NewCamera") && st.NewPlayer.GetComponent<BoxCollider2D>().enabled);
        Host.AnimationEvent(st.gameObject, "FirstSoundWorm");
        // The four event names are split on spaces and sent to the scene-9 cutscene in order.
        foreach (var m in "P1On DustE DustSOn CameraGameObject".Split()) Host.AnimationEvent(s9.gameObject, m);
        Assert.True(st.WormFirstLookSound.isPlaying && s9.Dust.isPlaying && s9.DustS.isPlaying && Rig.Is(s9, "Player", "Camera"));

        // Started after a first 0.1 s frame, so due 0.1 s after the delay.
        var seen = new float[due.Count];
        // Stopping at 100.3 s leaves room after the 100 s deadline; zero in `seen` means not yet
        // seen, which works because Time.time is past 0 after the first frame.
        while (Time.time < 100.3f)
        {
            Host.Frame(0.1f);
            for (int i = 0; i < due.Count; i++) if (seen[i] == 0 && due[i].ok()) seen[i] = Time.time;
        }
        for (int i = 0; i < due.Count; i++) Assert.InRange(seen[i] - due[i].d, 0.09f, 0.25f);
        Assert.Equal(2, e.CinemaAnim.TriggerCount("OnCinema")); // skipped, then the 44 s run
    }
}

/// <summary>A component with a trigger collider and fresh GameObject (active if named "-field"), Animator, AudioSource, ParticleSystem fields.</summary>
static class Rig
{
    /// <summary>
    /// The object is named after the type, and the trigger collider lets zones receive enter
    /// events. Every public GameObject field gets its own new object, active only when "-" plus its
    /// name is passed. Animator, AudioSource and ParticleSystem fields each get the component on a
    /// new object of the field's name.
    /// </summary>
    public static Component Make(Type t, params string[] f)
    {
        var c = new GameObject(t.Name).AddComponent(t);
        c.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        foreach (var i in t.GetFields())
            if (i.FieldType == typeof(GameObject)) { var g = new GameObject(i.Name); g.SetActive(f.Contains("-" + i.Name)); i.SetValue(c, g); }
            else if (new[] { typeof(Animator), typeof(AudioSource), typeof(ParticleSystem) }.Contains(i.FieldType)) i.SetValue(c, new GameObject(i.Name).AddComponent(i.FieldType));
        return c;
    }
    public static T Make<T>(params string[] f) where T : Component => (T)Make(typeof(T), f);
    /// <summary>Each named GameObject field is active, or inactive if named "-field".</summary>
    public static bool Is(object c, params string[] f)
        => f.All(n => ((GameObject)c.GetType().GetField(n.TrimStart('-')).GetValue(c)).activeSelf == (n[0] != '-'));
}
