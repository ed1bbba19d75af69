/*
 * Public hooks for the worm: a camera shake through CinemachineShake, two separate rock particle
 * systems, and the running sound, each played on its own.
 */
using UnityEngine;

public class WormEffacts : MonoBehaviour
{
    public ParticleSystem rocksEffacts;
    public ParticleSystem rocksEffacts2;
    public AudioSource WormRunS;

    public void Sahke() {

        CinemachineShake.Instance.ShakeCamera(10f, 0.5f);
    }
    public void effactRcoks() { 
    
        rocksEffacts.Play();
    }

    public void effactRcoksTwo()
    {

        rocksEffacts2.Play();
    }

    public void SoundRcoks() {

        WormRunS.Play();
    }
}
