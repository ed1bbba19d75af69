/*
 * Works like person, but Player contact also shakes the camera hard and briefly; any collision
 * makes the body kinematic and its collider solid after fallDelay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class shakearea : MonoBehaviour
{
    private Rigidbody2D rb2d;
    public float fallDelay;

    public Animator Heyman;
    public ParticleSystem Dust;
    public AudioSource SoundPlayer;


    void Start()
    {

        Heyman = GetComponent<Animator>();
        rb2d = GetComponent<Rigidbody2D>();
        SoundPlayer = GetComponent<AudioSource>();


    }


    void Update()
    {


    }


    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.collider.CompareTag("Player"))
        {
            Heyman.SetTrigger("Hey");

            // Amplitude 5 for 0.1 s is about six frames at 60 fps; a CinemachineShake must exist
            // in the scene.
            CinemachineShake.Instance.ShakeCamera(5f, 0.1f);
        }

        // Each collision starts another Fall coroutine.
        StartCoroutine(Fall());
    }

    IEnumerator Fall()
    {
        yield return new WaitForSeconds(fallDelay);
        rb2d.isKinematic = true;
        GetComponent<Collider2D>().isTrigger = false;
        yield return 0;
    }

    void CreateDust()
    {
        Dust.Play();
    }

    void CreatSound()
    {
        SoundPlayer.Play();
    }

}
