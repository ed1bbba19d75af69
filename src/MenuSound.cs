/*
 * Offers a public method that plays the assigned switch sound.
 */
using UnityEngine;

public class MenuSound : MonoBehaviour
{
    public AudioSource switchKey;
    public void CreateSoundSwitchKey()
    {
        switchKey.Play();

    }
}
