using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The volume setting: the slider calls SetVolume, which applies it to the audio listener.
/// </summary>
public class SettingMenu : MonoBehaviour
{
    public Slider volumeSlider;

    public void SetVolume(float volume)
    {
        AudioListener.volume = volume;
    }
}
