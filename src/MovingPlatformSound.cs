/*
 * Plays platformSound each time a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class MovingPlatformSound : MonoBehaviour
{
    public AudioSource platformSound;
    
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            platformSound.Play();
        }
    }
}
