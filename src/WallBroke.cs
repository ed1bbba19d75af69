/*
 * WallBroker plays the wall-break animation, sound and particles, and DoorOpner plays the door
 * sound and sets DoorOff on the door animator.
 */
using UnityEngine;

public class WallBroke : MonoBehaviour
{
    public AudioSource WallSound;
    public AudioSource DoorOpenSound;

    public Animator WallAnim;
    public Animator DoorAnim;



    public ParticleSystem WallEfact;


    public void WallBroker()
    {
        WallAnim.SetTrigger("WallOff");
        WallSound.Play();
        WallEfact.Play();
    }

    public void DoorOpner()
    {
        DoorOpenSound.Play();

        DoorAnim.SetTrigger("DoorOff");
    }
}
