/*
 * When an object tagged "EvilHead" enters, plays the sound and effect and deactivates
 * TheGameObject.
 */
using UnityEngine;

public class EvilHeadDetacted : MonoBehaviour
{
    public GameObject TheGameObject;
    public ParticleSystem effect;
    public AudioSource Sound;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "EvilHead") {
            Sound.Play();
            TheGameObject.SetActive(false);
            effect.Play();
        }
    }
}
