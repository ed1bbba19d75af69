/*
 * At start, loads the saved volume into the settings slider, using 1 if none is saved, and applies
 * it. SavePrefs writes the current slider value back under the same key.
 */
using UnityEngine;

public class SettingSaver : MonoBehaviour
{
    public SettingMenu SettingMenu;
    void Start()
    {
        LoadPrefs();
    }

    public void SavePrefs()
    {
        PlayerPrefs.SetFloat("volume", SettingMenu.volumeSlider.value);
    }

    public void LoadPrefs()
    {
        SettingMenu.volumeSlider.value = PlayerPrefs.GetFloat("volume", 1f);
        SettingMenu.SetVolume(SettingMenu.volumeSlider.value);
    }
}
