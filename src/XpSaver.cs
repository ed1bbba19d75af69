using UnityEngine;
using UnityEngine.SceneManagement;


public class XpSaver : MonoBehaviour
{
    int currentSceneIndex;
    // Start is called before the first frame update
    void Start()
    {
         // The scene starts at normal speed even if a previous scene left time scaled or paused.
         Time.timeScale = 1f;
        currentSceneIndex = SceneManager.GetActiveScene().buildIndex;
        // Stores the build index of every scene that contains this object, so the last one loaded
        // wins.
        PlayerPrefs.SetInt("SavedScene", currentSceneIndex);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
