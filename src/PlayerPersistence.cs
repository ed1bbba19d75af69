/*
 * Saves the PlayerSaver's position in PlayerPrefs under the keys "x" and "y", and its level under
 * "level". It rebuilds a PlayerData location and a new LevelSystem level from those keys.
 */
using UnityEngine;

public class PlayerPersistence
{
    public LevelSystem LevelSystem;
    public static void SaveData(PlayerSaver playerSaver)
    {
        PlayerPrefs.SetFloat("x", playerSaver.transform.position.x);
        PlayerPrefs.SetFloat("y",  playerSaver.transform.position.y);
         PlayerPrefs.SetInt("level", playerSaver.LevelSystem.level);
    }
    public static PlayerData LoadData()
    {

        PlayerData playerData = new PlayerData();
      // Missing keys read as 0, so a first run gives position (0, 0).
      float x = PlayerPrefs.GetFloat("x");
      float y = PlayerPrefs.GetFloat("y");
      playerData.Location = new Vector2(x, y);
      return playerData;
    }
    public static LevelSystem LevelS()
    {

        LevelSystem levelSystem = new LevelSystem();
      
      // A missing key reads as 0, so a first run starts at level 0.
      levelSystem.level = PlayerPrefs.GetInt("level");
      return levelSystem;
    }
}
