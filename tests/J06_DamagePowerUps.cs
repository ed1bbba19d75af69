/*
 * Checks the two timed damage pickups. The PowerBall collider raises damage to 120 and 210 and
 * swaps the particle gradient and size. The x2 collider raises damage to 80 and 140. Each boost
 * then reverts to 40 and 70 and hides the shared fire object. Boost places that timeout between
 * 9.9 and 10.1 of run time after the trigger.
 */
using UnityEngine;
using Xunit;

public class J06_DamagePowerUps : HostTest
{
    [Fact]
    public void BoostThenRestore()
    {
        PlyaerCombat pc = null; PowerBall pb = null; increaseDamgeP x2 = null; ParticleSystem ps = null;
        Collider2D pl = null, c1 = null, c2 = null; Animator ui = null; GameObject fb = null;
        Gradient g = new Gradient(), old = new Gradient();
        Host.Scene(() =>
        {
            pl = Obj("P", tag: "Player").AddComponent<BoxCollider2D>(); pc = pl.gameObject.AddComponent<PlyaerCombat>();
            fb = Obj("Fire"); fb.SetActive(false); ps = Obj("Fx").AddComponent<ParticleSystem>(); ui = Obj("UI").AddComponent<Animator>();
            c1 = Obj("Ball").AddComponent<BoxCollider2D>(); pb = c1.gameObject.AddComponent<PowerBall>();
            pb.PlyaerCombat = pc; pb.UIanim = ui; pb.FireballPlayer = fb; pb.particleSystems = new[] { ps }; pb.particleGradient = g;
            pb.OldparticleGradient = old; pb.particleSizeMultipliers = new[] { 2f }; pb.OldparticleSizeMultipliers = new[] { .5f };
            pb.HeartBeatS = Obj("S").AddComponent<AudioSource>();
            c2 = Obj("X2").AddComponent<BoxCollider2D>(); x2 = c2.gameObject.AddComponent<increaseDamgeP>();
            x2.PlyaerCombat = pc; x2.UIaNIM = ui; x2.FireBall = fb; x2.Sounde = Obj("S").AddComponent<AudioSource>();
        });
        Host.Frame();
        // Compares both damage fields and whether the shared fire object is shown.
        void Check(int a, int b, bool on) => Assert.Equal((a, b, on), (pc.attackDamage, pc.attac2kDamage, fb.activeSelf));
        void Boost(Collider2D c, int a, int b, System.Action mid)
        {
            Host.TriggerEnter(c, pl); Check(a, b, true); mid();
            Host.Run(9.9f); Check(a, b, true);
            Host.Run(.2f); Check(40, 70, false);
        }
        // This check runs while the boost is active. PowerOn is set, and the particle system holds
        // the new gradient instance and a start size multiplier of 2.
        Boost(c1, 120, 210, () => { Assert.True(pb.PowerOn); Assert.Same(g, ps.colorOverLifetime.color.gradient); Assert.Equal(2, ps.main.startSizeMultiplier); });
        Assert.True(!pb.PowerOn && pb.HeartBeatS.isPlaying && ui.TriggerCount("PowerBallOn") == 1 && ui.TriggerCount("PowerBallOff") == 1);
        // The restore puts back the very gradient object that was stored, and the start size
        // multiplier is expected at 1.
        Assert.Same(old, ps.colorOverLifetime.color.gradient); Assert.Equal(1, ps.main.startSizeMultiplier);
        Boost(c2, 80, 140, () => { });
        Assert.True(x2.Sounde.isPlaying && ui.TriggerCount("OnX2") == 1 && ui.TriggerCount("OffX2") == 1);
    }
}
