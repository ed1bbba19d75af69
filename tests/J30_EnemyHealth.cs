/*
 * Checks enemy health and its effects. A rock attacker and a rolling object, both given attack
 * points and the mask 1 << 9, damage the boss each physics step, and the boss's slider follows its
 * health. A disabler turns the rock off, the roll finishes the boss, its death empties the bar and
 * the wall end hides the wall. A knockback zone launches a kinematic enemy and then resets it, and
 * BossOne's health stops at 0.
 */
using Cinemachine;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J30_EnemyHealth : HostTest
{
    [Fact]
    public void AttackersLowerHealthUntilDeathAndWallOpens()
    {
        enemy boss = null, far = null; BossOne one = null; Slider bar = null; GameObject wall = null;
        ObjectAttacker rock = null; Collider2D dis = null, bossC = null, kb = null; Rigidbody2D rb = null;
        enemy E(string n, float x, float y) { var c = Obj(n, x, y, "enemy", "Enemy").AddComponent<BoxCollider2D>(); var e = c.gameObject.AddComponent<enemy>(); e.anim = c.gameObject.AddComponent<Animator>(); return e; }
        Host.Scene(() =>
        {
            var cam = Obj("Cam"); cam.AddComponent<CinemachineVirtualCamera>().AddCinemachineComponent<CinemachineBasicMultiChannelPerlin>(); cam.AddComponent<CinemachineShake>();
            boss = E("Boss", 0, 0); boss.health = 1000; boss.healthSlider = bar = Obj("Bar").AddComponent<Slider>(); bossC = boss.GetComponent<Collider2D>(); bossC.tag = "Boss";
            far = E("Far", 5, 0); rb = far.gameObject.AddComponent<Rigidbody2D>(); rb.isKinematic = true;
            var d = Obj("Disabler").AddComponent<DisableObjectAttacker>(); dis = d.gameObject.AddComponent<BoxCollider2D>();
            rock = Obj("Rock").AddComponent<ObjectAttacker>(); d.Rock = rock.gameObject;
            (rock.AttackPoint, rock.enemyLayers) = (rock.transform, 1 << 9);
            var oh = Obj("Roll").AddComponent<ObjectsHitEnemies>(); (oh.AttackPoint, oh.enemyLayers) = (oh.transform, 1 << 9);
            var w = Obj("Wallend").AddComponent<Wallend>(); (w.BossUiSlider, w.wall, w.wallAnim) = (bar, wall = Obj("Wall"), w.gameObject.AddComponent<Animator>());
            kb = Obj("Knock", 2, -4).AddComponent<BoxCollider2D>(); kb.gameObject.AddComponent<Knockback>().KnockbackTime = .2f;
            one = Obj("BossOne").AddComponent<BossOne>(); one.health = 50; one.anim = one.gameObject.AddComponent<Animator>();
        });
        Assert.Equal((1000, 1000f, 1000f), (boss.currentHealth, bar.maxValue, bar.value));
        Host.Frame(1f / 60);   // rock 80 + roll 300
        // 1000 - 80 - 300 = 620, from two hits and two Hurt triggers.
        Assert.Equal((620, 620f, 2, false), (boss.currentHealth, bar.value, boss.anim.TriggerCount("Hurt"), boss.IsDead));
        Host.TriggerEnter(dis, bossC);
        Host.Frames(2, 1f / 60); // one entry in the physics step turns the rock off: only the roll hits
        // Two frames of roll hits alone give 620 - 2 × 300 = 20, so the boss is still alive and
        // the wall stays.
        Assert.Equal((20, false, true), (boss.currentHealth, rock.enabled, wall.activeSelf));
        Host.Frames(2);
        Assert.Equal((true, 0f, 1, false), (boss.IsDead, bar.value, boss.anim.TriggerCount("Death"), wall.activeSelf));
        // The boss shows five Hurt triggers in all, while the far enemy at x 5 is never reached
        // and keeps its 100.
        Assert.True(boss.anim.TriggerCount("Hurt") == 5 && far.currentHealth == 100 && far.anim.TriggerCount("Hurt") == 0);

        Host.TriggerEnter(kb, far.GetComponent<Collider2D>());
        // The offset from Knock at (2, -4) to Far at (5, 0) is (3, 4), with length 5, so (2.4,
        // 3.2) is that direction scaled to length 4.
        Assert.True(Vector2.Distance(rb.velocity, new Vector2(2.4f, 3.2f)) < 1e-4f && !rb.isKinematic);
        Host.Run(.3f);
        // After 0.3 seconds, past the 0.2 knockback time, the body is kinematic and still again,
        // having moved beyond x 5.4.
        Assert.True(rb.isKinematic && rb.velocity == Vector2.zero && rb.position.x > 5.4f);

        one.TakeDamage(25); one.TakeDamage(25); one.TakeDamage(25);
        // Health 50 takes two hits of 25 to reach 0, giving two Hurt triggers and one Death; the
        // third hit changes nothing.
        Assert.Equal((0, 2, 1), (one.currentHealth, one.anim.TriggerCount("Hurt"), one.anim.TriggerCount("Death")));
    }
}
