/*
 * Checks the glide ability end to end. Before the glider pickup, FlyingJump is disabled and
 * holding jump is a plain fall. After the pickup trigger, the same held jump makes the player
 * glide at a capped fall speed until it is released. Both performed and canceled of the Jump
 * action go to PlayerMovement.Jump, so press and release each reach it.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class J03_Glide : HostTest
{
    [Fact]
    public void PickupUnlocksGlideWhileJumpHeld()
    {
        PlayerMovement pm = null; FlyingJump fj = null; GliderSkill gs = null; Collider2D pl = null, pick = null; Rigidbody2D rb = null;
        Host.Scene(() =>
        {
            var p = Obj("Player", 0, 100, tag: "Player"); p.AddComponent<Animator>();
            pl = p.AddComponent<BoxCollider2D>(); rb = p.AddComponent<Rigidbody2D>();
            pm = p.AddComponent<PlayerMovement>(); pm.rb = rb; pm.groundCheck = pm.groundCheck2 = pm.WaterCheck = p.transform;
            pm.JumpSound = p.AddComponent<AudioSource>();
            fj = pm.FlyingJump = p.AddComponent<FlyingJump>(); fj.rb = rb; fj.enabled = false;
            var pc = new PlayerControls(); pc.Gameplay.Jump.performed += pm.Jump; pc.Gameplay.Jump.canceled += pm.Jump; pc.Gameplay.Enable();
            pick = Obj("Glider").AddComponent<BoxCollider2D>(); gs = pick.gameObject.AddComponent<GliderSkill>();
            gs.Player = p; gs.UIART = pick.gameObject.AddComponent<Animator>(); gs.SkillpoinS = Obj("S").AddComponent<AudioSource>();
        });
        Host.Frame();
        InputHost.Press("Gameplay", "Jump");
        Host.Frames(20);
        // With gliding still locked, twenty frames of holding jump must end in a fall faster than
        // 3 units per second downward.
        Assert.True(!fj.IsFlyingOn && rb.velocity.y < -3);
        InputHost.Release("Gameplay", "Jump");

        Host.TriggerEnter(pick, pl);
        Host.Frame();
        // pick == null relies on Unity's destroyed-object equality, so it proves the pickup object
        // was destroyed during that frame.
        Assert.True(fj.enabled && gs.UIART.TriggerCount("On") == 1 && gs.SkillpoinS.isPlaying && pick == null);
        InputHost.Press("Gameplay", "Jump");
        Host.Frames(20);
        Assert.True(fj.IsFlyingOn);
        // The vertical speed is compared to the negated glideFallSpeed at zero decimal places.
        Assert.Equal(-fj.glideFallSpeed, rb.velocity.y, 0);
        InputHost.Release("Gameplay", "Jump");
        // After the release the jump counter is expected at -1.
        Assert.Equal(-1, pm.extraJumps);
        Host.Frames(20);
        Assert.True(!fj.IsFlyingOn && rb.velocity.y < -3);
    }
}
