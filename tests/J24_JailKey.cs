/*
 * Checks a jail door that opens only with a matching key. The red key starts inactive, so touching
 * it does nothing until the dialogue's Talk makes KeyActive show it. A blue key is destroyed on
 * pickup but leaves the red-keyed door shut and the NPC in place. The red key is then destroyed,
 * the door hides and opens, and the NPC's RunAway trigger fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J24_JailKey : HostTest
{
    [Fact]
    public void KeyShownInDialogueOpensItsDoor()
    {
        Collider2D pl = null, red = null, blue = null; JailDoor door = null; Animator npc = null; DialogB talk = null;
        Collider2D Key(string n, KeyOpen.KeyType t) { var c = Obj(n).AddComponent<BoxCollider2D>(); Set(c.gameObject.AddComponent<KeyOpen>(), "keyType", t); return c; }
        Host.Scene(() =>
        {
            pl = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
            door = Obj("Jail").AddComponent<JailDoor>(); Set(door, "keyType", KeyOpen.KeyType.Red);
            var nd = Obj("Npc").AddComponent<NpcDetavtedDoor>(); (nd.KeyDoor, nd.NpcAnim) = (door, npc = nd.gameObject.AddComponent<Animator>());
            talk = Obj("Dialog").AddComponent<DialogB>(); (talk.dialogText, talk.lines) = (talk.gameObject.AddComponent<Text>(), new[] { "Free me!" });
            red = Key("RedKey", KeyOpen.KeyType.Red); red.gameObject.SetActive(false);
            var ka = Obj("KeyActive").AddComponent<KeyActive>(); (ka.DialogB, ka.KEY) = (talk, red.gameObject);
            blue = Key("BlueKey", KeyOpen.KeyType.Blue);
        });
        Host.Frame();
        Host.TriggerEnter(red, pl); Host.Frame();
        // red != null uses Unity's overloaded check, so it also proves the inactive key was not
        // destroyed.
        Assert.True(red != null && !red.gameObject.activeSelf && !door.IsOpen);
        talk.Talk(); Host.Frame();
        Assert.True(red.gameObject.activeSelf);

        Host.TriggerEnter(blue, pl); Host.Frame();
        Assert.True(blue == null && door.gameObject.activeSelf && !door.IsOpen && npc.TriggerCount("RunAway") == 0);
        Host.TriggerEnter(red, pl); Host.Frame();
        Assert.True(red == null && !door.gameObject.activeSelf && door.IsOpen && npc.TriggerCount("RunAway") > 0);
    }
}
