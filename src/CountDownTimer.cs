/*
 * Counts timer down by frame time and shows it in the sibling Text, rounded to whole seconds so
 * 7.6 shows as 8. It loads levelToLoad once the timer reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDownTimer : MonoBehaviour
{
    public float timer = 8f;
    private SceneSwitch sceneSwitch;


    public string levelToLoad;

    Text timerSeconds;

    private void Start()
    {
        timerSeconds = GetComponent<Text>();
    }
    void Update()
    {
        timer -= Time.deltaTime;

       
        timerSeconds.text = timer.ToString("f0");

        if (timer <= 0f)
        {
            Application.LoadLevel(levelToLoad);
        }
    }
}
