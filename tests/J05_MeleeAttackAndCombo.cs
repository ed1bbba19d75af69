/*
 * Exercises melee combat. Each Attack press damages every enemy within reach of the attack point
 * and alternates between the first and the second swing. While PowerBall is on, FireAttackAudio
 * plays a separate sound for each swing. Enemies at x 1 and 1.5 are in reach and the one at x 5 is
 * not. The test also drives the TranOneBehaviour callbacks by hand and checks that a disabled
 * PlyaerCombat ignores input.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class J05_MeleeAttackAndCombo : HostTest
{
    [Fact]
    public void HitComboSoundsAndChain()
    {
        PlyaerCombat pc = null; CombatManger cm = null; FireAttackAudio fa = null; PowerBall pb = null; enemy[] es = null;
        Host.Scene(() =>
        {
            var p = Obj("Player", tag: "Player"); var an = p.AddComponent<Animator>();
            pc = p.AddComponent<PlyaerCombat>(); pc.attackPoint = Obj("AttackPoint", 1, 0).transform; pc.enemyLayers = 1 << 9;
            cm = p.AddComponent<CombatManger>(); cm.myAnim = an;
            pb = Obj("PowerBall").AddComponent<PowerBall>();
            fa = p.AddComponent<FireAttackAudio>(); fa.PlyaerCombat = pc; fa.PowerBall = pb;
            fa.ASound1 = Obj("S1").AddComponent<AudioSource>(); fa.ASound2 = Obj("S2").AddComponent<AudioSource>();
            es = new enemy[3];
            float[] xs = { 1, 1.5f, 5 };
            for (int i = 0; i < 3; i++)
            {
                var e = Obj("Enemy", xs[i], 0, layer: "Enemy"); e.AddComponent<BoxCollider2D>();
                es[i] = e.AddComponent<enemy>(); es[i].health = 200; es[i].anim = an;
            }
        });
        void Attack() => InputHost.Press("Gameplay", "Attack");
        // Both near enemies must share one health value while the far enemy keeps its own.
        void Health(int near, int far) => Assert.Equal((near, near, far), (es[0].currentHealth, es[1].currentHealth, es[2].currentHealth));
        Host.Frame();
        pb.PowerOn = true;
        Attack();
        // The first swing takes 40 from each near enemy (200 to 160) and the second takes 70 (160
        // to 90).
        Health(160, 200);
        Assert.True(pc.Attack1 && !pc.AttackTwo && cm.isAttacking);
        Host.Frames(2);
        Assert.Equal((1, 0), (fa.ASound1.PlayCount, fa.ASound2.PlayCount));
        Attack();
        Health(90, 200);
        Assert.True(pc.AttackTwo && !pc.Attack1);
        Host.Frames(2);
        Assert.Equal((1, 1), (fa.ASound1.PlayCount, fa.ASound2.PlayCount));

        var tran = ScriptableObject.CreateInstance<TranOneBehaviour>();
        // The state callbacks are called directly with a default AnimatorStateInfo and layer 0,
        // not through a real animator state.
        tran.OnStateUpdate(cm.myAnim, default, 0);
        Assert.Equal("attack2", cm.myAnim.LastPlayed);
        tran.OnStateExit(cm.myAnim, default, 0);
        Assert.False(cm.isAttacking);

        Host.Run(1);
        // After a second's pause the next press again removes 40 (90 to 50). With PowerBall off,
        // ASound1 stays at a single play.
        pb.PowerOn = false;
        Attack();
        Health(50, 200);
        Host.Frame();
        Assert.Equal(1, fa.ASound1.PlayCount);

        // Once the component is disabled, a press must change no health and must leave Attack1
        // unset.
        pc.enabled = false;
        Host.Run(1);
        Attack();
        Host.Frame();
        Health(50, 200);
        Assert.False(pc.Attack1);
    }
}
