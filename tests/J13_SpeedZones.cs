/*
 * Runs the movement zones and presets in order against one kinematic player, reading animator
 * speed, mass, gravity scale and jump power after each. PlayerMovement.speed is static, so each
 * value holds until the next change: 12 after SpeedPoint, 2 after PlayerDizz, 7 after SpeedSlower
 * and 6 after SpeedToNormal.
 */
using UnityEngine;
using Xunit;

public class J13_SpeedZones : HostTest
{
    [Fact]
    public void ZonesAndPresets()
    {
        PlayerMovement pm = null; Animator an = null; Collider2D pl = null; SpeedPoint sp = null; GravityToReal gr = null;
        Host.Scene(() =>
        {
            var p = Obj("P", tag: "Player"); pl = p.AddComponent<BoxCollider2D>(); an = p.AddComponent<Animator>();
            pm = p.AddComponent<PlayerMovement>(); pm.rb = p.AddComponent<Rigidbody2D>(); pm.rb.bodyType = RigidbodyType2D.Kinematic;
            pm.groundCheck = pm.groundCheck2 = pm.WaterCheck = p.transform;
            sp = Zone<SpeedPoint>(); sp.PlayerMovement = pm; sp.SpeedSound = p.AddComponent<AudioSource>(); sp.XpAnim = an; sp.SpeedEffact = p.AddComponent<ParticleSystem>();
            gr = Zone<GravityToReal>(); gr.player = pm; gr.HitSound = Obj("H").AddComponent<AudioSource>(); gr.FallingS = Obj("F").AddComponent<AudioSource>();
        });
        Host.Frame();
        void Enter(Component z) => Host.TriggerEnter(z.GetComponent<Collider2D>(), pl);
        // All four values come from the player's single Animator and Rigidbody2D.
        void Feel(float a, float m, float g, float j) => Assert.Equal((a, m, g, j), (an.speed, pm.rb.mass, pm.rb.gravityScale, pm.jumpingPower));
        Enter(sp);
        // The speed zone disables its own collider, so it works only once.
        Assert.True(PlayerMovement.speed == 12 && an.speed == 1.3f && !sp.GetComponent<Collider2D>().enabled && an.TriggerCount("XpGone") == 1
            && sp.SpeedSound.isPlaying && sp.SpeedEffact.isPlaying);
        pm.AnimSpeed();
        Feel(5, 3, 6, 16);
        // FallingS is started first so the test can see the gravity zone stop it. Entering the
        // zone resets animator speed and mass to 1 and sets gravity to 4.3.
        gr.FallingS.Play();
        Enter(gr);
        Feel(1, 1, 4.3f, 16);
        Assert.True(gr.HitSound.isPlaying && !gr.FallingS.isPlaying);
        pm.PlayerDizz();
        Feel(1, 1, 2, 10);
        Assert.Equal(2, PlayerMovement.speed);
        var sl = Zone<SpeedSlower>(); sl.PlayerMovement = pm;
        Enter(sl);
        Feel(1, 1, 4.3f, 16);
        Assert.Equal(7, PlayerMovement.speed);
        // freez zeroes animator speed and sets mass to 5, leaving gravity and jump power
        // unchanged.
        pm.freez();
        Feel(0, 5, 4.3f, 16);
        Enter(Zone<SpeedToNormal>());
        Assert.Equal(6, PlayerMovement.speed);
    }
}
