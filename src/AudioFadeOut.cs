/*
 * Fades an audio source to silence, stops it, then restores its starting volume.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioFadeOut : MonoBehaviour
{
    public static IEnumerator FadeOut (AudioSource audioSource, float FadeTime)
    {
        float startVolume = audioSource.volume;

        while(audioSource.volume > 0)
        {
            // Volume 1, FadeTime 2: loses 0.5 per second, silent after about two seconds.
            audioSource.volume -= startVolume * Time.deltaTime / FadeTime;
            yield return null;

        }

        audioSource.Stop();
        audioSource.volume = startVolume;
    }
}
