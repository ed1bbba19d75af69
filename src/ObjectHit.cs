/*
 * Plays the box sound when an object tagged BOX enters this trigger.
 */
using UnityEngine;

public class ObjectHit : MonoBehaviour
{

    public AudioSource BoxSound;
    void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.tag == "BOX")
        {
            BoxSound.Play();
        }
    }
}
