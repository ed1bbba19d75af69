/*
 * When the player enters this trigger, restores their animation speed, plays HitSound and stops
 * the falling sound.
 */
using UnityEngine;

public class GravityToReal : MonoBehaviour
{
    public PlayerMovement player;
    public AudioSource HitSound;
    public AudioSource FallingS;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            player.AnimSpeedNorml();
            HitSound.Play();

            FallingS.Stop();
        }
    }
}
