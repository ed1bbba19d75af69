/*
 * At start, takes this object's AudioSource as the loop music, then uses zero-delay Invoke calls
 * to play it and to destroy the other object. Public methods stop the loop and play the outro.
 */
using UnityEngine;

public class TimerForMusic : MonoBehaviour
{
    public GameObject other;
    public AudioSource LoopMusic;
    public AudioSource OutroMusic;
    private void Start()
    {

        LoopMusic = GetComponent<AudioSource>();


        Invoke("LoopBoss", 0);

        Invoke("Collider",0);
    }

    void LoopBoss()
    {
        LoopMusic.Play();
    }

    public void Stop()
    {
        LoopMusic.Stop();
    }

    public void outroSounds()
    {
        OutroMusic.Play();
    }

    public  void Collider()
    {
        Destroy(other);
    }
}
