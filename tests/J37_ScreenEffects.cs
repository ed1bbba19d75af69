/*
 * Checks an outro switch: on player trigger enter it swaps two sets of objects, starts two sounds,
 * and drives lens distortion and chromatic aberration through a volume manager in a pulse that is
 * back at zero about a second later.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using Xunit;

public class J37_ScreenEffects : HostTest
{
    [Fact]
    public void OutroSwitchPulsesTheLensForASecond()
    {
        var vm = Obj("Volume").AddComponent<VolumeManager>();
        var sw = Obj("Switch").AddComponent<SwitchEffectVolume>();
        var on = new[] { Obj("E"), Obj("Room"), Obj("Stop") };
        var off = new[] { Obj("All"), Obj("Platform"), Obj("Face"), Obj("Music") };
        // The "on" objects start inactive and the "off" objects start active, so the trigger must
        // reverse both sets.
        foreach (var g in on) g.SetActive(false);
        var p = (vm.effactVolume = vm.gameObject.AddComponent<Volume>()).profile;
        var (lens, chr) = (p.Add<LensDistortion>(), p.Add<ChromaticAberration>());
        (sw.Eobject, sw.room, sw.StopDontdestroy, sw.ALLGameObJECT, sw.platform, sw.EvilFace, sw.Music) = (on[0], on[1], on[2], off[0], off[1], off[2], off[3]);
        (sw.VolumeManager, sw.SwitchSound, sw.OutroMusic) = (vm, vm.gameObject.AddComponent<AudioSource>(), sw.gameObject.AddComponent<AudioSource>());
        Host.Frame();
        Host.TriggerEnter(sw.gameObject.AddComponent<BoxCollider2D>(), Obj("P", tag: "Player").AddComponent<BoxCollider2D>());
        Assert.True(on.All(g => g.activeSelf) && off.All(g => !g.activeSelf) && sw.SwitchSound.isPlaying && sw.OutroMusic.isPlaying);
        Host.Run(0.3f);
        // At 0.3 s the pulse is expected at 0.64 lens and 0.08 chromatic intensity, to three
        // decimal places.
        Assert.Equal(0.64f, lens.intensity.value, 3);
        Assert.Equal(0.08f, chr.intensity.value, 3);
        Host.Run(0.8f);
        // By 1.1 s both intensities are back to 0 and the manager no longer reports the player
        // inside.
        Assert.True(lens.intensity.value == 0 && chr.intensity.value == 0 && !vm.IsPlayerIn);
    }
}
