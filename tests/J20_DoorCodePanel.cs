/*
 * Drives a player walking right into a locker trigger and checks that the code panel holds the
 * player while it is open. Held waits two frames, then expects the panel's state along with either
 * zero velocity and animator speed or the free values of 7 and 1. Back releases the player. A
 * second entry stays held until the entered code becomes 1234, which fires the door's Open
 * trigger, disables the locker and lets a third entry pass.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class J20_DoorCodePanel : HostTest
{
    [Fact]
    public void LockerHoldsPlayerUntilCodeOrBack()
    {
        PlayerMovement pm = null; Collider2D pl = null, doorC = null; UIDoorCode code = null; GameObject panel = null;
        Host.Scene(() =>
        {
            pl = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>(); pl.gameObject.AddComponent<Animator>();
            pm = pl.gameObject.AddComponent<PlayerMovement>(); pm.rb = pl.gameObject.AddComponent<Rigidbody2D>();
            pm.groundCheck = pm.groundCheck2 = pm.WaterCheck = pm.transform;
            panel = Obj("Panel"); panel.SetActive(false);
            doorC = Obj("DoorSprite", 3).AddComponent<BoxCollider2D>(); doorC.gameObject.AddComponent<LockerOn>().PanlUi = panel;
            code = Obj("Code").AddComponent<UIDoorCode>();
            (code.DoorSprite, code.PanlUi, code.Door, code.PlayerMovement, code.pressSound) =
                (doorC.gameObject, panel, code.gameObject.AddComponent<Animator>(), pm, code.gameObject.AddComponent<AudioSource>());
        });
        // Move's performed and canceled events are wired to the player by hand, so that simulated
        // presses reach it.
        var pc = new PlayerControls(); pc.Gameplay.Move.performed += pm.Move; pc.Gameplay.Move.canceled += pm.Move; pc.Gameplay.Enable();
        Animator anim = pm.GetComponent<Animator>();
        void Type(string s) { foreach (char d in s) code.AddDigit(d.ToString()); }
        void Held(bool held)
        {
            Host.Frames(2);   // the code panel's Update may run after the player's
            Assert.Equal(held, panel.activeSelf);
            Assert.Equal(held ? (0f, 0f) : (7f, 1f), (pm.rb.velocity.x, anim.speed));
        }
        Host.Frame();
        InputHost.Press("Gameplay", "Move", Vector2.right);
        Held(false);
        Host.TriggerEnter(doorC, pl);
        Held(true);
        code.BackB();
        Held(false);

        Host.TriggerEnter(doorC, pl);
        // Neither 5678 nor the 9 opens the door, because Clean wipes the 9; after 123 the panel
        // still holds the player.
        Type("5678"); Host.Frame();
        Type("9"); code.Clean(); Type("123");
        Held(true);
        Assert.Equal(0, code.Door.TriggerCount("Open"));
        Type("4");
        Held(false);
        Assert.True(code.Door.TriggerCount("Open") > 0 && !doorC.GetComponent<LockerOn>().enabled);
        Host.TriggerEnter(doorC, pl);
        // With the locker disabled, entering its trigger no longer opens the panel.
        Held(false);
    }
}
