/*
 * Checks scene hazards against one shared player: platforms and props that drop a set delay after
 * contact, a carrying platform, a push pad, animation-event traps, and spawners for eggs, balls
 * and worms. Each test builds its objects, sends trigger, collision or animation events through
 * the host, and asserts on counted animator triggers, rigidbody state and spawned objects.
 */
using System;
using Cinemachine;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class J33_PlatformsAndTraps : HostTest
{
    readonly Collider2D p;
    /// <summary>
    /// The player has a tag, a zero-gravity body and a box collider, and every trap in each test is
    /// entered or hit by this collider.
    /// </summary>
    public J33_PlatformsAndTraps() { var g = Obj("Player", tag: "Player"); g.AddComponent<Rigidbody2D>().gravityScale = 0; p = g.AddComponent<BoxCollider2D>(); }

    [Fact]
    public void PlatformsFallAfterPlayer()
    {
        var (k, d, cam) = (Zone<KillingObjectAnim>(), Zone<DoorAnim>(), Obj("Cam").AddComponent<CinemachineVirtualCamera>());
        (k.tag, d.tag) = ("Rock", "WoodDoor");
        // The camera shake is read through this Perlin noise component; its amplitude should be 5
        // right after contact.
        var noise = cam.AddCinemachineComponent<CinemachineBasicMultiChannelPerlin>(); cam.gameObject.AddComponent<CinemachineShake>();
        var g = Zone<GreenPlatform>(); g.Rb = g.gameObject.AddComponent<Rigidbody2D>();
        var fall = new MonoBehaviour[] { Zone<WalkSpace>(), Zone<WoodDoor>(), Zone<person>(), Zone<shakearea>() };
        // Every faller gets a 0.5 s delay, so the checks at 0.26 s and 0.56 s fall before and
        // after it.
        foreach (var f in fall) { f.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0; Set(f, "fallDelay", 0.5f); }
        // A faller counts as fallen once its body is kinematic and its collider is no longer a
        // trigger.
        bool Fell(MonoBehaviour f) => f.GetComponent<Rigidbody2D>().isKinematic && !C(f).isTrigger;
        Host.Frame();
        Assert.True(g.Rb.isKinematic);
        // The green platform reacts to a trigger enter, while the other four react to collision
        // enter.
        Host.TriggerEnter(C(g), p);
        foreach (var f in fall) Host.CollisionEnter(C(f), p);
        Assert.Equal((1, 1, 1, 1, 5f), (N(k, "Move"), N(d, "OpenDoor"), N(fall[2], "Hey"), N(fall[3], "Hey"), noise.m_AmplitudeGain));
        Host.Run(0.26f);
        // At 0.26 s nothing has dropped; by 0.56 s the green platform is dynamic and below y = 0,
        // and all four fallers have fallen.
        Assert.True(g.Rb.isKinematic && !Array.Exists(fall, Fell));
        Host.Run(0.3f);
        Assert.True(!g.Rb.isKinematic && g.transform.position.y < 0 && Array.TrueForAll(fall, Fell));
    }

    [Fact]
    public void TrapsCarryPushAndPlay()
    {
        var mv = Zone<TestPlatformmoving>(2);
        // The platform starts at x = 2 and the player at 0, so the player rides with an offset of
        // -2: moving the platform to (5, 1) puts the player at (5 - 2, 1) = (3, 1).
        Host.CollisionEnter(C(mv), p); mv.transform.position = new Vector3(5, 1);
        Assert.Equal(new Vector3(3, 1), p.transform.position);
        // Collision exit must detach the player from the platform.
        Host.CollisionExit(C(mv), p); Assert.True(p.transform.parent == null);
        Host.TriggerEnter(C(Zone<PushingObject>()), p);
        // The expected push is 10 units at 45°, so each component is 10·cos 45° ≈ 7.071; the
        // comparer accepts a difference vector shorter than 0.001.
        Assert.Equal(new Vector2(7.071f, 7.071f), p.attachedRigidbody.velocity, (a, b) => (a - b).magnitude < 1e-3f);

        var (pf, sp, pr, hs, ru) = (Zone<PlatformFalls>(), Zone<Spider>(), Zone<PlantRoad>(), Zone<HelpScene>(), Zone<RockUp>());
        var dizz = Obj("Dizz", tag: "RockDizz").AddComponent<BoxCollider2D>();
        // Each zone gets a player enter, a player exit and an enter from a "RockDizz" collider, so
        // every handler runs once; the counts below must still be exactly 1.
        foreach (var z in new Component[] { sp, pr, hs, ru }) { Host.TriggerEnter(C(z), p); Host.TriggerExit(C(z), p); Host.TriggerEnter(C(z), dizz); }
        // Animation events are sent by handler name, and some zones take two events.
        foreach (var (z, e) in new (Component, string)[] { (pf, "Platform"), (sp, "SpiderDust"), (sp, "Spikes"), (pr, "CreateHitEffact"), (pr, "CreateHitSound"), (hs, "CreateFallingS"), (hs, "CreateTran") })
            Host.AnimationEvent(z.gameObject, e);
        Assert.Equal((1, 1, 1, 1, 1, 1, 1), (N(pf, "DownPlatform"), N(sp, "HitPlayer"), N(sp, "SpikesAttack"), N(pr, "movePlant"), N(hs, "Move"), N(hs, "Drop"), N(ru, "Dizziness")));
        Assert.True(sp.SpiderE.isPlaying && pr.HitEffact.isPlaying && pr.HitSound.isPlaying && hs.FallingSound.isPlaying && hs.TranSound.isPlaying && ru.starseffact.isPlaying);
    }

    [Fact]
    public void ShootersSpawn()
    {
        // The egg prefab has zero gravity, so its velocity stays horizontal and can be compared
        // exactly.
        var egg = Host.Prefab("Egg"); var e = egg.AddComponent<Egg>();
        (e.rb, e.impactEffect) = (egg.AddComponent<Rigidbody2D>(), Host.Prefab("Impact")); egg.AddComponent<BoxCollider2D>(); e.rb.gravityScale = 0;
        var ball = Host.Prefab("Ball"); ball.AddComponent<Rigidbody2D>().gravityScale = 0; ball.AddComponent<BoxCollider2D>(); ball.AddComponent<Ball>();
        var wind = Zone<WindArea>(); (wind.strength, wind.direction, wind.tag) = (5, Vector2.right, "Wind Area");
        var et = Obj("Thrower").AddComponent<EggThrower>(); (et.bulletPrefab, et.firePoint) = (egg, Obj("FP", 1, 2).transform);
        var bs = Zone<BallShoter>(); (bs.bulletUpPrefab, bs.firePointUp) = (ball, bs.transform);
        var ws = Obj("Sponer").AddComponent<WormSponer>(); (ws.WormEnemy, ws.TranPoint1) = (Obj("Worm"), Obj("TP", 4).transform); ws.WormEnemy.SetActive(false);
        int Count<T>() where T : Object => Object.FindObjectsOfType<T>().Length;
        Host.Frame();
        var b = Object.FindObjectOfType<Ball>();
        // The first frame fires each shooter once: one egg, one ball and one shot sound.
        Assert.Equal((1, 1, 1), (Count<Egg>(), Count<Ball>(), bs.ShootpSound.PlayCount));
        // A wind area with strength 5 pointing right should give the ball an x velocity above 0.4
        // within five frames.
        Host.TriggerEnter(C(b), C(wind)); Host.Frames(5);
        Assert.True(b.GetComponent<Rigidbody2D>().velocity.x > 0.4f);
        // Three frames later the ball shooter has fired again.
        Host.Frames(3); Assert.Equal((2, 2), (Count<Ball>(), bs.ShootpSound.PlayCount));
        // The "Destruction" event removes the ball by the next frame.
        Host.AnimationEvent(b.gameObject, "Destruction"); Host.Frame(); Assert.True(b == null);
        var first = Object.FindObjectOfType<Egg>();
        Host.Run(1.4f);
        // After 1.4 s a second egg exists and the first still moves at exactly 20 along x.
        Assert.Equal((2, 20f), (Count<Egg>(), first.rb.velocity.x));
        // The impact prefab appears only when an egg hits the player, not during flight.
        Assert.Null(GameObject.Find("Impact(Clone)"));
        Host.TriggerEnter(C(first), p);
        Assert.NotNull(GameObject.Find("Impact(Clone)"));
        // The spawned worm clone must sit at the transfer point, (4, 0).
        Host.AnimationEvent(ws.gameObject, "Creatworm"); Assert.Equal(new Vector3(4, 0), GameObject.Find("Worm(Clone)").transform.position);
    }
}
