/*
 * Reacts to collisions: Player contact starts the Rock's Move animation, and any collision makes
 * the body kinematic and the collider solid after fallDelay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WalkSpace : MonoBehaviour
{
    private Rigidbody2D rb2d;
    public float fallDelay;

    public Animator Heyman;
    public ParticleSystem Dust;
    public AudioSource SoundPlayer;

    private KillingObjectAnim KillingObjectAnim;

    void Start()
    {

        // Replaces the inspector values of Heyman and SoundPlayer with this GameObject's own
        // components; Dust stays as assigned.
        Heyman = GetComponent<Animator>();
        rb2d = GetComponent<Rigidbody2D>();
        SoundPlayer = GetComponent<AudioSource>();
        KillingObjectAnim = GameObject.FindGameObjectWithTag("Rock").GetComponent<KillingObjectAnim>();


    }

    void Update()
    {


    }


    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.collider.CompareTag("Player"))
        {
            KillingObjectAnim.moveing();
        }
        // Runs for every collision, so each contact starts its own delayed Fall.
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
