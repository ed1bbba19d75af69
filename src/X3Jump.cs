/*
 * Every trigger entry plays the sound, the X3Done trigger and the particles; only Player-tagged
 * colliders also start the UI animation.
 */
using UnityEngine;

public class X3Jump : MonoBehaviour
{
    public Animator X3JumpAnim ;
    public AudioSource JumperSound;
    public Animator UiShower;
    public ParticleSystem X2JumpE;

     void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            UiShower.SetTrigger("Start");
        }
        JumperSound.Play();
        X3JumpAnim.SetTrigger("X3Done");
        X2JumpE.Play();

    }
}
