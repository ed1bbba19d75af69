/*
 * Holds the knight's left and right ground-impact particles and attack sounds, with one public
 * method for each side and kind so that each can be played separately.
 */
using UnityEngine;

public class CastleKnightJumps : MonoBehaviour
{
    public ParticleSystem RightGroudEffact;
    public ParticleSystem LeftGroudEffact;
    public AudioSource LeftAttackSound;
    public AudioSource RightAttackSound;

    public void createLeftE() {

        LeftGroudEffact.Play();
    }

    public void createRightE() {

        RightGroudEffact.Play();
    }

    public void LeftSoundAttack() {

        LeftAttackSound.Play();
    }
    public void RightSoundAttack()
    {

        RightAttackSound.Play();
    }
}
