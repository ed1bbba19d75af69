/*
 * Plays the Hey animation on Player contact and, fallDelay seconds after any collision, makes the
 * body kinematic and its collider solid.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class person : MonoBehaviour
{
    private Rigidbody2D rb2d;
    public float fallDelay;

    public Animator Heyman;
    public ParticleSystem Dust;
    public AudioSource SoundPlayer;

   
    void Start()
    {

        // Replaces the inspector-set Animator and AudioSource with the ones on this GameObject.
        Heyman = GetComponent<Animator>();
        rb2d = GetComponent<Rigidbody2D>();
        SoundPlayer = GetComponent<AudioSource>();
        
        
    }

    
    void Update()
    {

    
    }
   

    private void OnCollisionEnter2D(Collision2D col)
    {
        if(col.collider.CompareTag("Player"))
        {

            Heyman.SetTrigger("Hey");
        }
        // This runs on every collision, not only player contact.
        StartCoroutine(Fall());
    }

    IEnumerator Fall()
    {
        yield return new WaitForSeconds(fallDelay);
        rb2d.isKinematic = true;
        GetComponent<Collider2D>().isTrigger = false;
        // Waits one more frame, then the coroutine ends.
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
