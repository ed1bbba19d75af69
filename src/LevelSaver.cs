using UnityEngine;

/// <summary>
/// Saves every frame and keeps the time scale at 1.
/// </summary>
public class LevelSaver : MonoBehaviour
{
    public LevelSystem LevelSystem;

    // Update is called once per frame
    void Update()
    {
       LevelSystem.SavePlayer();
        Time.timeScale = 1f;
    }
}
