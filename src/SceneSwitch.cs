/*
 * Start stores the active scene name in the static currentScene; SwitchScene copies it into
 * prevScene before loading the target scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitch : MonoBehaviour
{
    public static string prevScene;
    public static string currentScene;

    public virtual void Start()
    {
        currentScene = SceneManager.GetActiveScene().name;
    }
    public void SwitchScene(string sceneName)
    {
        prevScene = currentScene;
        SceneManager.LoadScene(sceneName);
    }
}
