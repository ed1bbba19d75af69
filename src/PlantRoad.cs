/*
 * Sets "movePlant" when the player enters the trigger. Two private methods play the plant's hit
 * particles and hit sound.
 */
using UnityEngine;

public class PlantRoad : MonoBehaviour
{
    public ParticleSystem HitEffact;
    public Animator PlantAnim;
    public AudioSource HitSound;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            PlantAnim.SetTrigger("movePlant");
        }
    }

    private void CreateHitEffact()
    {
        HitEffact.Play();
    }
    private void CreateHitSound()
    {
        HitSound.Play();
    }
}
