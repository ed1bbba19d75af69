/*
 * Plays a falling sound when the player enters this trigger. On exit it hands the source and 0.1
 * to AudioFadeOut.FadeOut, which runs as a coroutine on this component.
 */
using UnityEngine;

public class FallingDownSound : MonoBehaviour
{
    public AudioSource FallingSound;

    public AudioFadeOut AudioFadeOut;
     void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {

            FallingSound.Play();


        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {


            StartCoroutine(AudioFadeOut.FadeOut(FallingSound, 0.1f));
           


        }
    }
}
