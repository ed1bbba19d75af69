/*
 * Plays the intro at start and has separate public methods to stop the intro and start the loop.
 */
using UnityEngine;

public class MusicControllerLevel20th : MonoBehaviour
{
    public AudioSource IntroMusic;
    public AudioSource LoopMusic;
    private void Start()
    {
        IntroMusic.Play();
    }
    public void StopIntro()
    {

        IntroMusic.Stop();
    }
    public void CreateLoop()
    {

        LoopMusic.Play();
    }
}
