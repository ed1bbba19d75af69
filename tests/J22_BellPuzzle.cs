/*
 * Plays codes on four pressure pads, then enters the temple's trigger. The wrong code 1234 is
 * expected to clear the temple's code text and send Close once to each platform animator, with the
 * trigger still enabled and no ring. The code 3142 disables the trigger, makes the instrument dig
 * and rings the bell with sound.
 */
using UnityEngine;
using Xunit;

public class J22_BellPuzzle : HostTest
{
    [Fact]
    public void PadCode3142RingsBellAndWrongCodeResets()
    {
        Belltemple bt = null; Collider2D pl = null, tc = null; MusicInstrumantControlAnim mi = null;
        var p = new Animator[4]; Component[] pads = null;
        Host.Scene(() =>
        {
            pl = Obj("Player", tag: "Player").AddComponent<BoxCollider2D>();
            var t = Obj("Temple"); bt = t.AddComponent<Belltemple>(); bt.Collider = tc = t.AddComponent<BoxCollider2D>();
            bt.RingAnim = t.AddComponent<Animator>(); bt.BellSounds = t.AddComponent<AudioSource>();
            bt.MusicInstrumantControlAnim = mi = Obj("Instrument").AddComponent<MusicInstrumantControlAnim>(); mi.instrument = mi.gameObject.AddComponent<Animator>();
            for (int i = 0; i < 4; i++) p[i] = Obj("Platform" + i).AddComponent<Animator>();
            // The first pad holds both the first and second platform animators, so p[1] is shared
            // with the second pad.
            var b0 = bt.BellPlatform = Obj("Pad").AddComponent<BellPlatform>(); b0.PlatformAnim = p[0]; b0.PlatformAnim2 = p[1]; b0.Belltemple = bt;
            var b1 = bt.BellPlatform1 = Obj("Pad1").AddComponent<BellPlatform1>(); b1.PlatformAnim2 = p[1]; b1.Belltemple = bt;
            var b2 = bt.BellPlatform2 = Obj("Pad2").AddComponent<BellPlatform2>(); b2.PlatformAnim3 = p[2]; b2.Belltemple = bt;
            var b3 = bt.BellPlatform3 = Obj("Pad3").AddComponent<BellPlatform3>(); b3.PlatformAnim4 = p[3]; b3.Belltemple = bt;
            pads = new Component[] { b0, b1, b2, b3 };
        });
        void Play(string code)
        {
            // Digit d goes to pad d - '1', so '3' goes to pads[2]. SendMessage reaches AddDigit on
            // the four pad types without needing a shared type, and one frame passes per digit.
            foreach (char d in code) { pads[d - '1'].SendMessage("AddDigit", d.ToString()); Host.Frame(); }
            Host.TriggerEnter(tc, pl);
        }
        Host.Frame();
        Play("1234");
        Assert.Equal("", bt.codeTextValue);
        Assert.All(p, a => Assert.Equal(1, a.TriggerCount("Close")));
        Assert.Equal((true, 0), (tc.enabled, bt.RingAnim.TriggerCount("OnRing")));
        Play("3142");
        Assert.Equal((false, 1, 1, true), (tc.enabled, mi.instrument.TriggerCount("Dig"), bt.RingAnim.TriggerCount("OnRing"), bt.BellSounds.isPlaying));
    }
}
