/*
 * When an object tagged RockDizz enters, fires the Dizziness trigger and plays the stars particle
 * effect.
 */
using UnityEngine;

public class RockUp : MonoBehaviour
{

    public Animator Anim;
    public ParticleSystem starseffact;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "RockDizz")
        {
            Anim.SetTrigger("Dizziness");
            starseffact.Play();

        }
    }
}
