/*
 * Tests camera helpers: a shake singleton whose newest call sets the noise amplitude and duration,
 * an animator-based shake, trigger zones that switch which camera objects are active, a parallax
 * layer, and a LookDown input that fires player and camera animator triggers. Objects are built
 * inside the host scene builder and checked after one frame.
 */
using Cinemachine;
using UnityEngine;
using Xunit;

public class J34_Camera : HostTest
{
    [Fact]
    public void ShakeSwitchAndParallax()
    {
        CinemachineShake cs = null; CinemachineBasicMultiChannelPerlin noise = null; Shake sh = null; Component[] z = null; ParallaxLayer px = null;
        Host.Scene(() =>
        {
            var v = Obj("VCam"); cs = v.AddComponent<CinemachineShake>();
            noise = v.AddComponent<CinemachineVirtualCamera>().AddCinemachineComponent<CinemachineBasicMultiChannelPerlin>();
            (sh = Obj("Shaker").AddComponent<Shake>()).camAnim = v.AddComponent<Animator>();
            // Rig.Make activates only the fields listed with a leading "-", so Camera1 and
            // CameraTwo start active.
            z = new Component[] { Rig.Make<CameraOnAndOff>("-Camera1"), Rig.Make<Switchingcameras>("-CameraTwo") };
            (px = Obj("Layer", 3).AddComponent<ParallaxLayer>()).parallaxFactor = 0.5f;
        });
        Host.Frame();
        // The first frame must register this shake as the singleton and leave the second zone's
        // cameras in their starting states.
        Assert.True(CinemachineShake.Instance == cs && Rig.Is(z[1], "CameraOne", "-CameraTwo"));
        // The second call replaces the first: amplitude 2 for 0.1 s, so it is still 2 at 0.06 s
        // and 0 at 0.12 s, with the 5-unit, 1 s shake discarded.
        cs.ShakeCamera(5, 1);
        cs.ShakeCamera(2, 0.1f);
        Host.Run(0.06f);
        Assert.Equal(2, noise.m_AmplitudeGain);
        Host.Run(0.06f);
        Assert.Equal(0, noise.m_AmplitudeGain);
        sh.CamShake();
        Assert.Equal(1, sh.camAnim.TriggerCount("shake"));
        var p = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
        foreach (var c in z) Host.TriggerEnter(c.GetComponent<Collider2D>(), p);
        // Entering each zone swaps its pair: the active camera turns off and the other turns on.
        Assert.True(Rig.Is(z[0], "-Camera1", "Camera2") && Rig.Is(z[1], "-CameraOne", "CameraTwo"));
        // With factor 0.5 and a move of 2, the expected local x is 2, even though the layer was
        // created at x = 3.
        px.Move(2);
        Assert.Equal(2, px.transform.localPosition.x);
    }

    [Fact]
    public void LookDown_OnGameplayLookDown()
    {
        PlayerMovement pm = null; LookDown ld = null;
        Host.Scene(() =>
        {
            var p = Obj("Player", tag: "Player"); p.AddComponent<Animator>();
            pm = p.AddComponent<PlayerMovement>(); pm.rb = p.AddComponent<Rigidbody2D>(); pm.rb.gravityScale = 0;
            pm.groundCheck = pm.groundCheck2 = pm.WaterCheck = p.transform;
            ld = pm.LookDown = Obj("CamRig").AddComponent<LookDown>(); ld.camAnim = ld.gameObject.AddComponent<Animator>();
        });
        Host.Frame();
        // One LookDown press must fire "FaceDown" on the player animator and "LookDown" on the
        // camera rig's animator, once each.
        UnityEngine.InputSystem.InputHost.Press("Gameplay", "LookDown");
        Assert.Equal((1, 1), (pm.GetComponent<Animator>().TriggerCount("FaceDown"), ld.camAnim.TriggerCount("LookDown")));
    }
}
