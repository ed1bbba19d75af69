/*
 * On enable, loads the position and a LevelSystem from PlayerPrefs, replacing any LevelSystem set
 * in the Inspector. On disable it saves them, and it refreshes the XP UI every frame.
 */
using UnityEngine;
public class PlayerSaver : MonoBehaviour
{
    public PlayerData PlayerData { get;private set; }

    public LevelSystem LevelSystem;
    private void OnEnable()
    {
        this.PlayerData = PlayerPersistence.LoadData();
        this.LevelSystem = PlayerPersistence.LevelS();
        
    }
    private void OnDisable()
    {
        PlayerPersistence.SaveData(this);
    }
    private void Update()
    {
        this.LevelSystem.UpdateXpUI();

    }
}
