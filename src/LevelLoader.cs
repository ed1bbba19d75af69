using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour
{
    //load loading screen
    public GameObject LoadingScreen;

    //load slider
    public Slider slider;

    //text status
    public Text progressText;
      

    //Called from Button load next level.

    public void LoadLevel (int sceneIndex)
    {
        //Show Loading screen coroutin
        StartCoroutine(LoadAsynchronously(sceneIndex)); 
    }

    //Bar loding.
    IEnumerator LoadAsynchronously (int sceneIndex)
    {
        // The load starts before the loading screen turns on.
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);

        //enable loading screen
        LoadingScreen.SetActive(true);


        while (!operation.isDone)
        {
            // Async progress stops at 0.9 until the scene activates, so dividing by 0.9 maps it to
            // 0..1. Example: 0.45 gives 0.5, shown as "50%".
            float progress= Mathf.Clamp01(operation.progress / .9f);
            slider.value = progress;
            progressText.text = progress * 100f + "%";

            yield return null;

        }
       }
}
