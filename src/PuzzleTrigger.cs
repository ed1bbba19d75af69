/*
 * Opens the animation with AudioOn when any collider enters the trigger and closes it with
 * AudioOff when one leaves; no tag is checked, so every collider counts.
 */
using UnityEngine;

public class PuzzleTrigger : MonoBehaviour
{
    public Animator HadingAnim;
    public ParticleSystem particalSystem;
    public AudioSource AudioOn;
    public AudioSource AudioOff;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        HadingAnim.SetTrigger("Open");
        AudioOn.Play();
    }

    void CreateAudio()
    {
        AudioOn.Play();
    }

    void CreateEffacts()
    {
        particalSystem.Play();
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        HadingAnim.SetTrigger("Close");
        AudioOff.Play();
    }
}
