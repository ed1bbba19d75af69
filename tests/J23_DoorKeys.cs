/*
 * Checks that the door controller opens only after all three keys are touched. With two keys,
 * touching the door changes nothing. After the third key, the door fires openDoor once, plays its
 * sound, and every key's icon is shown.
 */
using UnityEngine;
using Xunit;

public class J23_DoorKeys : HostTest
{
    [Fact]
    public void DoorOpensOnlyWithAllThreeKeys()
    {
        Collider2D pl = null; DoorControllerPointer dc = null; DoorPoint k1 = null; DoorPoint2 k2 = null; DoorPoint3 k3 = null;
        var icons = new GameObject[3];
        AudioSource s = null; Animator a = null;
        // K reassigns s and a on each call, so the fields set right after it point at that same
        // object's audio source and animator.
        GameObject K(string n) { var g = Obj(n); g.AddComponent<BoxCollider2D>(); s = g.AddComponent<AudioSource>(); a = g.AddComponent<Animator>(); return g; }
        Host.Scene(() =>
        {
            pl = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
            for (int i = 0; i < 3; i++) { icons[i] = Obj("Icon" + i); icons[i].SetActive(false); }
            k1 = K("Key1").AddComponent<DoorPoint>(); k1.pointGetSound = s; k1.PointAnim = a; k1.Point1 = icons[0];
            k2 = K("Key2").AddComponent<DoorPoint2>(); k2.pointGetSound2 = s; k2.PointAnim2 = a; k2.Point2 = icons[1];
            k3 = K("Key3").AddComponent<DoorPoint3>(); k3.pointGetSound3 = s; k3.PointAnim3 = a; k3.Point3 = icons[2];
            dc = K("Door").AddComponent<DoorControllerPointer>(); dc.DoorS = s; dc.DoorAnim = a; dc.DoorPoint = k1; dc.DoorPoint2 = k2; dc.DoorPoint3 = k3;
        });
        void Touch(Component c) => Host.TriggerEnter(c.GetComponent<Collider2D>(), pl);
        Host.Frame();
        // Touch enters each component's trigger with the player collider; here the door is touched
        // after only two keys.
        Touch(k1); Touch(k2); Touch(dc);
        Assert.Equal((0, false), (dc.DoorAnim.TriggerCount("openDoor"), dc.DoorS.isPlaying));
        Touch(k3); Touch(dc);
        Assert.Equal((1, true), (dc.DoorAnim.TriggerCount("openDoor"), dc.DoorS.isPlaying));
        Assert.All(icons, i => Assert.True(i.activeSelf));
    }
}
