using UnityEngine;

public class SettingSaver : MonoBehaviour
{
    public SettingMenu SettingMenu;
    void Start()
    {
        // Runs LoadPrefs once when this object starts.
        LoadPrefs();
    }

    public void SavePrefs()
    {
    }

    public void LoadPrefs()
    {
    }
}
