/*
 * A one-time speed pickup: on the player's touch it fires XpGone and plays sound and particles. It
 * then sets the shared static player speed to 12 and speeds up the run animation.
 */
using UnityEngine;

public class SpeedPoint : MonoBehaviour
{
    public PlayerMovement PlayerMovement;
    public AudioSource SpeedSound;
    public Animator XpAnim;
    public ParticleSystem SpeedEffact;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            XpAnim.SetTrigger("XpGone");
            // Turning off its own collider stops the pickup from firing again.
            GetComponent<Collider2D>().enabled = false;
            SpeedSound.Play();
            SpeedEffact.Play();
            PlayerMovement.speed = 12f;
            PlayerMovement.AnimSpeedRun();
        }
    }
}
