/*
 * Tests both crossbows and their bolts. Shot spawns an Arrow at the fire point with an x velocity
 * of 20 and then ignores presses for a cooldown. Arrows hurt an enemy or the boss and keep flying,
 * and they disappear on ground contact or when they become invisible. ShotUp spawns an ArrowUp at
 * its own fire point. A ShotBall hit takes 25 from the boss (475 to 450). Impact effects are
 * counted through their SpriteRenderers.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class J07_CrossbowAndBolts : HostTest
{
    [Fact]
    public void ShootHitAndVanish()
    {
        Animator an = null; AudioSource au = null; enemy en = null; BossOne bo = null; Collider2D ec = null, bc = null, gr = null; ShotBall sb = null;
        // Builds a bolt prefab of any component type with a collider, a Rigidbody2D set into its
        // rb field and a SpriteRenderer effect prefab set into impactEffect. Set fills these
        // fields by name, so one helper serves Arrow, ArrowUp and ShotBall.
        T Bolt<T>() where T : Component
        {
            var p = Host.Prefab("B"); p.AddComponent<BoxCollider2D>(); var fx = Host.Prefab("Fx"); fx.AddComponent<SpriteRenderer>();
            var t = p.AddComponent<T>(); Set(t, "rb", p.AddComponent<Rigidbody2D>()); Set(t, "impactEffect", fx); return t;
        }
        Host.Scene(() =>
        {
            var p = Obj("P"); an = p.AddComponent<Animator>(); au = p.AddComponent<AudioSource>();
            var c = p.AddComponent<CrossBow>(); c.firePoint = Obj("F", 1, 2).transform; c.ShootSound = au; c.bulletPrefab = Bolt<Arrow>().gameObject;
            var u = p.AddComponent<CrossBowUp>(); u.firePointUp = Obj("U", 0, 3).transform; u.ShootpSound = au; u.bulletUpPrefab = Bolt<ArrowUp>().gameObject;
            ec = Obj("E").AddComponent<BoxCollider2D>(); en = ec.gameObject.AddComponent<enemy>(); en.anim = an;
            bc = Obj("Boss").AddComponent<BoxCollider2D>(); bo = bc.gameObject.AddComponent<BossOne>(); bo.anim = an;
            gr = Obj("G", layer: "Ground").AddComponent<BoxCollider2D>(); sb = Object.Instantiate(Bolt<ShotBall>());
        });
        Host.Frame();
        int Fx() => Object.FindObjectsOfType<SpriteRenderer>().Length;
        Arrow[] Arrows() => Object.FindObjectsOfType<Arrow>();
        void Hit(Component b, Collider2D c) => Host.TriggerEnter(b.GetComponent<Collider2D>(), c);
        InputHost.Press("Gameplay", "Shot");
        var a = Assert.Single(Arrows());
        Assert.True(a.transform.position == new Vector3(1, 2) && an.TriggerCount("Shoot") == 1 && au.PlayCount == 1);
        // A press after 1.4 must not fire, and a press after 0.12 more must fire. The cooldown
        // therefore ends between 1.4 and 1.52.
        Host.Run(1.4f);
        InputHost.Press("Gameplay", "Shot");
        Assert.True(Arrows().Length == 1 && a.rb.velocity.x == 20);
        Host.Run(.12f);
        InputHost.Press("Gameplay", "Shot");
        Assert.Equal(2, Arrows().Length);
        Hit(a, ec); Hit(a, bc);
        Host.Frame();
        // a != null shows the arrow survives hitting both the enemy and the boss. The two hits
        // leave two effects.
        Assert.True(en.currentHealth == 75 && bo.currentHealth == 475 && Fx() == 2 && a != null);
        Hit(a, gr);
        Host.AnimationEvent(Arrows()[1].gameObject, "OnBecameInvisible");
        Host.Frame();
        // One arrow hits the ground and the other gets the invisibility callback. Both arrows are
        // gone, and the effect count goes from 2 to 3.
        Assert.True(Arrows().Length == 0 && Fx() == 3);

        InputHost.Press("Gameplay", "ShotUp");
        var up = Object.FindObjectOfType<ArrowUp>();
        // Both bows share one AudioSource, so its count of 3 covers the two earlier Shot presses
        // and this one.
        Assert.True(up.transform.position == new Vector3(0, 3) && an.TriggerCount("ShootUp") == 1 && au.PlayCount == 3);
        Hit(up, gr); Hit(sb, bc);
        Host.Frame();
        Assert.True(up == null && sb == null && bo.currentHealth == 450 && Fx() == 5);
    }
}
