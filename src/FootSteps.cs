/*
 * Setp plays one random clip from clips for each of the two assigned movement components that
 * reports being grounded. The AudioSource is taken from this same object in Awake.
 */
using UnityEngine;

public class FootSteps : MonoBehaviour
{
    [SerializeField] private AudioClip[] clips;

    private AudioSource AudioSource;
    public PlayerMovement PlayerMovement;
    public PlayerMovemonetWithoutx2j PlayerMovemonetWithoutx2j;

    private void Awake()
    {
        AudioSource = GetComponent<AudioSource>();

    }
    void Setp()
    {
        if (PlayerMovement.IsGrounded() == true)
        {
            AudioClip clip = GetRandomClip();
            AudioSource.PlayOneShot(clip);
        }

        if (PlayerMovemonetWithoutx2j.IsGrounded() == true)
        {
            AudioClip clip = GetRandomClip();
            AudioSource.PlayOneShot(clip);
        }

    }
    private AudioClip GetRandomClip() { 



        // The int overload of Random.Range excludes its upper bound, so the index runs from 0 to
        // Length - 1.
        return clips[UnityEngine.Random.Range(0, clips.Length)];
    }
}
