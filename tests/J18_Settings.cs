/*
 * Checks that the settings menu's volume slider drives the audio listener volume and that the
 * saver writes it out. After a host reset, a rebuilt scene is expected to read the saved 0.3 back
 * into both the slider and the listener.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J18_Settings : HostTest
{
    [Fact]
    public void VolumeSavedAndLoadedAtStart()
    {
        string path = Application.persistentDataPath;
        SettingMenu menu = null; SettingSaver saver = null;
        void Build()
        {
            Host.Scene(() =>
            {
                menu = Obj("Settings").AddComponent<SettingMenu>(); menu.volumeSlider = Obj("Volume").AddComponent<Slider>();
                saver = Obj("Saver").AddComponent<SettingSaver>(); saver.SettingMenu = menu;
            });
            Host.Frame();
        }
        Build();
        Assert.Equal((1f, 1f), (menu.volumeSlider.value, AudioListener.volume));
        menu.volumeSlider.value = 0.3f; menu.SetVolume(menu.volumeSlider.value);   // the slider's On Value Changed
        Assert.Equal(0.3f, AudioListener.volume);
        saver.SavePrefs();

        // The persistent data path is kept, so the saved preferences survive the reset while the
        // listener volume drops back to 1.
        Host.Reset(path);
        Assert.Equal(1f, AudioListener.volume);
        Build();
        Assert.Equal((0.3f, 0.3f), (menu.volumeSlider.value, AudioListener.volume));
    }
}
