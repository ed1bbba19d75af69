/*
 * Plays its audio source whenever an object tagged FallingBoxs enters this trigger.
 */
using UnityEngine;

public class chesingSounds : MonoBehaviour
{


    public AudioSource AS;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "FallingBoxs")
        {

            AS.Play();

        }
    }
}
