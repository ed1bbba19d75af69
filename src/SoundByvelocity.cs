using UnityEngine;

/// <summary>
/// Plays this object's AudioSource while a Player-tagged collider is inside the trigger and stops
/// it on exit.
/// </summary>
public class SoundByvelocity : MonoBehaviour
{
    public AudioSource platformSound;

    private void Start()
    {
        // Replaces any source assigned in the inspector with the one on this object.
        platformSound = GetComponent<AudioSource>();
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            platformSound.Play();
           

        }

    }
     

    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            platformSound.Stop();
            
        }
    }
}
