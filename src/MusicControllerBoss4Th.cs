/*
 * Starts the intro itself. BossControllerJellies calls CreateLoop and then StopIntro at its own
 * start, and calls CreatOutro and then StopLoop when the fight ends.
 */
using UnityEngine;

public class MusicControllerBoss4Th : MonoBehaviour
{
    public AudioSource IntroMusic;
    public AudioSource LoopMusic;
    public AudioSource OutroMusic;
    private void Start()
    {
        IntroMusic.Play();
    }
    public void StopIntro() {

        IntroMusic.Stop();
    }
    public void CreateLoop() {

        LoopMusic.Play();
    }

    public void StopLoop() { 
    
        LoopMusic.Stop();
    }

    public void CreatOutro() {

        OutroMusic.Play();
    }
}
