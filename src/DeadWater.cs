/*
 * Plays the assigned sound when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class DeadWater : MonoBehaviour
{
    public AudioSource PlayerSound;
    void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.tag == "Player")
        {
            PlayerSound.Play();
        }
    }
}
