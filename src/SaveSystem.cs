/*
 * Keeps level and XP, player health and the XP-pickup flag in one JSON file under
 * persistentDataPath. Each save method reuses the existing record when the file exists, overwrites
 * only its own fields and rewrites the whole file, so values written by the other saves survive.
 * The load methods are identical: they parse the file, or log an error and return null when it is
 * missing, so callers must check for null.
 */
using UnityEngine;
using System.IO;
using System;

/// <summary>
/// One record shape for every save; each constructor fills only its own fields and leaves the rest
/// at their defaults, and each save keeps the other fields of the record already in the file.
/// </summary>
[Serializable]
public class PlayerData1
{
    public int level;
    public float currentXp;
    public float requiredXp;
    /// <summary>
    /// None of the constructors or save methods here set position or volume, so they stay null and
    /// 0 unless the file already held them.
    /// </summary>
    public float[] position;
     public float playerHealth;
     public bool XpPoint;
     public float volume;


    public PlayerData1 (LevelSystem LevelSystem)
    {   
        level = LevelSystem.level;
        currentXp = LevelSystem.currentXp;
        requiredXp = LevelSystem.requiredXp;

    }

    public PlayerData1(HealthController HealthController)
    {
         playerHealth = HealthController.playerHealth;
    }
public PlayerData1(LevelUpPoints LevelUpPoints)
    {
        XpPoint = LevelUpPoints.XpPointON;
    }

  
}
public class SaveSystem{

  public static void SavePlayer ( LevelSystem LevelSystem)
  {

    string path = Application.persistentDataPath + "/PlayerManagerData.Evrevik";
        
   // On the first save the constructor fills the record; after that the file's record is reused,
   // and the next three lines copy in the current values either way.
   PlayerData1 data = File.Exists(path) ? LoadPlayer() : new PlayerData1(LevelSystem);
   data.level = LevelSystem.level;
   data.currentXp = LevelSystem.currentXp;
   data.requiredXp = LevelSystem.requiredXp;

  
    // Writing replaces the file, so the whole record is stored, not just these fields.
    File.WriteAllText(path, JsonUtility.ToJson(data));
  }   


  public static PlayerData1 LoadPlayer()
  {
    string path = Application.persistentDataPath + "/PlayerManagerData.Evrevik";
    if(File.Exists(path))
    {
        // Returns the full record; fields that no save has written come back as 0, false or null.
        return JsonUtility.FromJson<PlayerData1>(File.ReadAllText(path));
    } 
    else
    {   
        Debug.LogError("Save FFF" + path);
        return null;
    }
  }

    public static void SavePlayerH ( HealthController HealthController)
  {

    string path = Application.persistentDataPath + "/PlayerManagerData.Evrevik";
        
   // Health follows the same pattern: only playerHealth changes in an existing record.
   PlayerData1 data = File.Exists(path) ? LoadPlayerH() : new PlayerData1(HealthController);
   data.playerHealth = HealthController.playerHealth;

  
    File.WriteAllText(path, JsonUtility.ToJson(data));
  }   


  public static PlayerData1 LoadPlayerH()
  {
    string path = Application.persistentDataPath + "/PlayerManagerData.Evrevik";
    if(File.Exists(path))
    {
        return JsonUtility.FromJson<PlayerData1>(File.ReadAllText(path));
    } 
    else
    {   
        Debug.LogError("Save FFF" + path);
        return null;
    }
  }
  //// XpPoints
  
    public static void SavePlayerXP ( LevelUpPoints LevelUpPoints)
  {

    string path = Application.persistentDataPath + "/PlayerManagerData.Evrevik";
        
   // The XP-pickup flag follows the same pattern.
   PlayerData1 data = File.Exists(path) ? LoadPlayerXP() : new PlayerData1(LevelUpPoints);
   data.XpPoint = LevelUpPoints.XpPointON;

  
    File.WriteAllText(path, JsonUtility.ToJson(data));
  }   


  public static PlayerData1 LoadPlayerXP()
  {
    string path = Application.persistentDataPath + "/PlayerManagerData.Evrevik";
    if(File.Exists(path))
    {
        return JsonUtility.FromJson<PlayerData1>(File.ReadAllText(path));
    } 
    else
    {   
        Debug.LogError("Save FFF" + path);
        return null;
    }
  }
  /// <summary>
  /// Returns the same whole record as the other loaders; volume is whatever the file last held, or
  /// 0 if it was never written.
  /// </summary>
  public static PlayerData1 LoadVolumeLevel()
  {
    string path = Application.persistentDataPath + "/PlayerManagerData.Evrevik";
    if(File.Exists(path))
    {
        return JsonUtility.FromJson<PlayerData1>(File.ReadAllText(path));
    } 
    else
    {   
        Debug.LogError("Save FFF" + path);
        return null;
    }
  }
}
