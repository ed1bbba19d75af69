/*
 * Plays the crow fight's intro at start. StartLoop and SkipIntro separately start the fight loop
 * and stop the intro, and CreateEndMusic replaces the loop with the end track.
 */
using UnityEngine;

public class CrowMusicController : MonoBehaviour
{
    public AudioSource IntroMusic;
    public AudioSource FightMusic;
    public AudioSource EndMusic;

    public enemy enemy;
    void Start()
    {
        IntroMusic.Play();
    }

    public void StartLoop() {

        FightMusic.Play();

    }
    public void SkipIntro() { 
        
        IntroMusic.Stop();
    }

    public void CreateEndMusic() {

        FightMusic.Stop();
        EndMusic.Play();
    }
}
