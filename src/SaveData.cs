using UnityEngine;

//this is a model of the data to be stored 

[System.Serializable]
public class SaveData
{
   /// <summary>
   /// Serializable fields only; Health is an int, while HealthController keeps health as a float.
   /// </summary>
   public string saveName;
   public Vector3 respawnPosition;
   public int Health;
}
