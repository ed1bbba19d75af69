/*
 * Shows or hides a pause panel, sets the time scale to 0 or 1, and sets a static flag that other
 * code can read.
 */
using UnityEngine;

public class DeathScreen : MonoBehaviour
{
    private AudioSource audioSrc;
    public static bool GameIsPaused = false;

    public GameObject pauseMenuUI;

   

    private void Start()
    {

        audioSrc = GetComponent<AudioSource>();


    }

    // Update is called once per frame
    void Update()
    {


    }

     void Pause()

    {

        

        pauseMenuUI.SetActive(true);

       // A time scale of 0 stops physics and scaled time, while UI button callbacks such as Resume
       // still run.
       Time.timeScale = 0f;

       GameIsPaused = true;

       // Starts this object's audio only if it is not already playing, so a repeated call does not
       // restart it.
       if (!audioSrc.isPlaying)
        {
            audioSrc.Play();
        }

    }

    public void Resume()

    {
        pauseMenuUI.SetActive(false);

       Time.timeScale = 1f;

       GameIsPaused = false;

         if (!audioSrc.isPlaying)
        {
            audioSrc.Play();
        }

    }
}
