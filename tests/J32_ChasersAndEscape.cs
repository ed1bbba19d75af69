/*
 * Drives two chasing components, a ball and a follower, around a player collider and checks their
 * countdown timers, player detection, animator triggers and self-destruction against elapsed host
 * time. A second test fills an escape slider by pressing the Attack action and expects the escape
 * object to be destroyed on the tenth press.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Xunit;

public class J32_ChasersAndEscape : HostTest
{
    [Fact]
    public void ChasersCountDownInTheBox()
    {
        var p = Obj("P", 0, 0, "Player", "Player").AddComponent<BoxCollider2D>().transform;
        var bo = Obj("Ball", 3); bo.AddComponent<Rigidbody2D>().gravityScale = 0;
        var (b, f, m) = (bo.AddComponent<BouncefireBall>(), Obj("F", 10).AddComponent<PlayerFollower>(), Obj("M").AddComponent<Monster>());
        var ba = b.BallAnim = bo.AddComponent<Animator>();
        (b.target, b.playerPos, b.width, b.height, b.whatIsPlayer) = (p, bo.transform, 2, 2, 1 << 10);
        (f.target, f.playerPos, f.width, f.height, f.whatIsPlayer) = (p, f.transform, 2, 2, 1 << 10);
        m.transform.rotation = Quaternion.Euler(0, 180, 0);
        Host.Frame();
        // One frame in, the follower has stepped from x = 10 to 9, both timers read 8, and the
        // ball, not yet touching the player, has moved left of its start at x = 3.
        Assert.True(f.transform.position.x == 9 && f.timer == 8 && !b.playerDetected && b.timer == 8 && bo.transform.position.x < 3);
        f.transform.position = Vector3.zero;
        // The follower is put onto the player before time runs, and the Monster is turned 180°
        // about Y, so after 0.98 s it is expected at x = -8.
        Host.Run(0.98f);
        Assert.Equal(-8f, m.transform.position.x, 3);
        Assert.True(b.playerDetected && b.rb.velocity == Vector2.zero && ba.TriggerCount("attack spikes") > 0);
        // The 6.9 s and 0.2 s steps bracket the follower's end: it survives 6.9 s unhurt, then it
        // is gone after 0.2 s more; `== null` is Unity's check for a destroyed object.
        Host.Run(6.9f);
        Assert.True(f != null && ba.TriggerCount("hurt") == 0);
        Host.Run(0.2f);
        Assert.True(f == null);
        // The ball outlives the follower by about a second: it gets its "hurt" trigger within the
        // next 1 s and is destroyed 1.1 s after that.
        Host.Run(1);
        Assert.True(b != null && ba.TriggerCount("hurt") > 0);
        Host.Run(1.1f);
        Assert.True(b == null);
    }

    [Fact]
    public void AttackMashingEscapes()
    {
        var go = Obj("Escape");
        var (s, pa, snd) = (go.AddComponent<Slider>(), Obj("Player").AddComponent<Animator>(), go.AddComponent<AudioSource>());
        s.maxValue = 100;
        Host.Scene(() => { var e = go.AddComponent<ButtonToEscape>(); (e.Slider, e.PlayerAnim, e.PowerSound, e.effact) = (s, pa, snd, go.AddComponent<ParticleSystem>()); });
        Host.Frame();
        InputHost.Press("Gameplay", "Attack"); Host.Frame();
        // One press on a slider with maximum 100 adds 10, starts the particle effect and fires
        // "Escape" once.
        Assert.True(s.value == 10 && go.GetComponent<ParticleSystem>().isPlaying && pa.TriggerCount("Escape") == 1);
        for (int i = 0; i < 9; i++) InputHost.Press("Gameplay", "Attack");
        Host.Frame();
        // Nine more presses in one frame take the value from 10 to 100: ten sounds in all, one
        // "PlayerFall", no second "Escape", and the escape object is destroyed.
        Assert.True(snd.PlayCount == 10 && pa.TriggerCount("PlayerFall") == 1 && pa.TriggerCount("Escape") == 1 && go == null);
        // A press after destruction must not reach the destroyed handler, so the sound count stays
        // at 10.
        InputHost.Press("Gameplay", "Attack");
        Assert.Equal(10, snd.PlayCount);
    }
}
