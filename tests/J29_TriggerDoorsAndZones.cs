/*
 * Checks trigger zones against a rock and the player, with Each sending one enter or exit to all
 * nine zones. The rock opens the door and runs the puzzle trigger's open and close with sounds,
 * but leaves the map and potion note hidden. The player then drives the player-only zones, shows
 * the map, cave and note, and pauses time with a free cursor. Exits close most zones while the map
 * stays shown; ReturnFromUI resumes, and a later entry no longer shows the note.
 */
using System;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class J29_TriggerDoorsAndZones : HostTest
{
    [Fact]
    public void ZonesAnswerPlayerAndRock()
    {
        var p = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
        var rock = Obj("Rock", tag: "Rock").AddComponent<BoxCollider2D>();
        var (btn, door, kd, bk, txt) = (Zone<buttonController>(), Zone<DoorController>(), Zone<KnightDoor>(), Zone<boxKnight>(), Zone<TextUiTrigger>());
        var (hb, pt, map, pot) = (Zone<HadingBox>(), Zone<PuzzleTrigger>(), Zone<MapShower>(), Zone<UIHealthPotion>());
        GameObject Off() { var g = new GameObject(); g.SetActive(false); return g; }
        (map.Maps, map.backgroundCave, pot.HealthPtionUINote) = (Off(), Off(), Off());
        void Each(Action<Collider2D, Collider2D> f, Collider2D who) { foreach (var z in new Component[] { btn, door, kd, bk, txt, hb, pt, map, pot }) f(C(z), who); }
        Cursor.lockState = CursorLockMode.Locked; Cursor.visible = false;

        // Enter is followed by exit, so zones that react to the rock both open and close once.
        Each(Host.TriggerEnter, rock); Each(Host.TriggerExit, rock);
        Assert.Equal((1, 1, 1, 1, 1), (N(door, "OpenDoor"), N(pt, "Open"), pt.AudioOn.PlayCount, N(pt, "Close"), pt.AudioOff.PlayCount));
        Assert.False(map.Maps.activeSelf || pot.HealthPtionUINote.activeSelf);

        // Each player-only count below is 1, so the Rock was ignored
        Each(Host.TriggerEnter, p);
        // The puzzle trigger's Open count is 2 because it answers both the rock and the player.
        Assert.Equal((1, 1, 1, 1, 1, 2, 1), (N(btn, "OpenDoor"), N(door, "OpenDoor"), N(kd, "CloseDoor"), N(bk, "BoxFall"), N(hb, "Open"), N(pt, "Open"), N(txt, "OpenTxt")));
        Assert.True(hb.HadeIsOn && map.Maps.activeSelf && map.backgroundCave.activeSelf && pot.HealthPtionUINote.activeSelf && Cursor.visible);
        Assert.Equal((0f, CursorLockMode.None), (Time.timeScale, Cursor.lockState));
        Host.AnimationEvent(hb.gameObject, "CreateAudio"); Host.AnimationEvent(hb.gameObject, "CreateEffacts");
        Assert.True(hb.AudioOn.isPlaying && hb.particalSystem.isPlaying);

        Each(Host.TriggerExit, p);
        Assert.Equal((1, 1, 1, 1), (N(btn, "CloseDoor"), N(kd, "OpenDoor"), N(hb, "Close"), N(txt, "CloseTxt")));
        Assert.True(!hb.HadeIsOn && map.Maps.activeSelf);
        pot.ReturnFromUI();
        Assert.Equal((1f, CursorLockMode.Locked, false, false), (Time.timeScale, Cursor.lockState, Cursor.visible, pot.HealthPtionUINote.activeSelf));
        // One frame passes before the new entry, which is expected to leave the note hidden.
        Host.Frame(); Host.TriggerEnter(C(pot), p);
        Assert.False(pot.HealthPtionUINote.activeSelf);

        var tp = Zone<Teleportler>(); tp.destination = p.transform;
        Assert.Same(p.transform, tp.GetDestination());
    }

    [Fact]
    public void StickMovesOnlyWithPlayerInBox()
    {
        SticksPuzzel s = null;
        var p = Obj("Player", 0, 0, "Player", "Player").AddComponent<BoxCollider2D>();
        Host.Scene(() =>
        {
            // The mask 1 << 10 selects layer 10 only.
            s = Obj("Stick").AddComponent<SticksPuzzel>(); s.gameObject.AddComponent<Animator>();
            (s.doorPos, s.width, s.height, s.whatIsPlayer) = (Obj("Box", 1).transform, 2, 2, 1 << 10);
        });
        Host.Frame(); InputHost.Press("Gameplay", "OpenDoor");
        Assert.True(s.StickAnim.GetBool("MoveStick"));
        // At x 5 the player is outside the 2 by 2 box placed at x 1, so the same press clears
        // MoveStick.
        p.transform.position = new Vector3(5, 0); Host.Frame(); InputHost.Press("Gameplay", "OpenDoor");
        Assert.False(s.StickAnim.GetBool("MoveStick"));
    }
}
