/*
 * Tests the grappling hook. Pressing Grapp in range of a node enables a rope line and a distance
 * joint tied to the node's static body, disables FlyingJump and plays both node sounds. Releasing
 * turns all of it back. A second press from far away must leave the rope, the joint and the node's
 * rope object off.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class J04_Grapple : HostTest
{
    [Fact]
    public void PressInRangeHangsReleaseLetsGo()
    {
        GameObject p = null; node n = null; GrapplingGun gun = null; FlyingJump fj = null;
        Host.Scene(() =>
        {
            p = Obj("Player", 0, 0, tag: "Player", layer: "Player"); p.AddComponent<BoxCollider2D>();
            p.AddComponent<Rigidbody2D>().gravityScale = 0; p.AddComponent<LineRenderer>(); p.AddComponent<DistanceJoint2D>();
            gun = p.AddComponent<GrapplingGun>(); gun.Player = p; gun.GrapplerAnim = p.AddComponent<Animator>();
            gun.firePoint = Obj("FirePoint", 0.5f, 0.5f).transform; gun.firePoint.SetParent(p.transform);
            fj = p.AddComponent<FlyingJump>(); fj.rb = p.GetComponent<Rigidbody2D>();
            var g = Obj("Node", 2, 3); g.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static; g.AddComponent<AudioSource>();
            // whatIsPlayer is a mask with only bit 10 set, so the player must sit on a Player
            // layer at index 10 to be found. A width of 6 and a height of 8 put the player at
            // (0,0) in reach of the node at (2,3).
            n = g.AddComponent<node>(); n.playerPos = g.transform; n.width = 6; n.height = 8; n.whatIsPlayer = 1 << 10;
            n.ReleaseGrapSound = Obj("R").AddComponent<AudioSource>(); n.PullGrapSound = Obj("P").AddComponent<AudioSource>();
            n.PointRope = Obj("Rope");
        });
        var line = p.GetComponent<LineRenderer>(); var joint = p.GetComponent<DistanceJoint2D>();
        Host.Frame();
        Assert.False(line.enabled || joint.enabled);
        InputHost.Press("Gameplay", "Grapp");
        Host.Frame();
        Assert.True(line.enabled && joint.enabled && !fj.enabled && n.PullGrapSound.isPlaying && n.ReleaseGrapSound.isPlaying);
        Assert.Same(n.GetComponent<Rigidbody2D>(), joint.connectedBody);
        // The fire point is a child at (0.5,0.5) of a player at the origin, so its world position
        // is the line's start. The line ends at the node.
        Assert.Equal((new Vector3(0.5f, 0.5f), new Vector3(2, 3)), (line.GetPosition(0), line.GetPosition(1)));
        Assert.True(gun.GrapplerAnim.TriggerCount("IsGrapling") > 0);
        InputHost.Release("Gameplay", "Grapp");
        Host.Frame();
        Assert.True(!line.enabled && !joint.enabled && fj.enabled && !n.PullGrapSound.isPlaying && !n.ReleaseGrapSound.isPlaying);

        // At x 20 the player is far outside the node's 6 by 8 area, so the press must not grapple.
        p.transform.position = new Vector3(20, 0);
        InputHost.Press("Gameplay", "Grapp");
        Host.Frame();
        Assert.False(line.enabled || joint.enabled || n.PointRope.activeSelf);
    }
}
