/*
 * When the player enters, plays a sound, calls LevelSystem.Level5 and fires x3Gone; the collider
 * stays enabled, so each new entry repeats this.
 */
using UnityEngine;

public class XPPOINTX3 : MonoBehaviour
{

    public AudioSource X3Sound;
    public LevelSystem LevelSystem;
    public Animator X3Anim;


    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Player"))
        {

            X3Sound.Play();
            LevelSystem.Level5();
            X3Anim.SetTrigger("x3Gone");


        }
    }
}
