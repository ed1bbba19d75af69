/*
 * Reacts to collisions: Player contact opens the door found by the WoodDoor tag, and any collision
 * makes the body kinematic and the collider solid after fallDelay seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WoodDoor : MonoBehaviour
{
    private Rigidbody2D rb2d;
    public float fallDelay;

    public Animator Heyman;
    public ParticleSystem Dust;
    public AudioSource SoundPlayer;
    private DoorAnim DoorAnim;

    void Start()
    {
        // Needs an object tagged WoodDoor that carries DoorAnim when the scene starts.
        DoorAnim = GameObject.FindGameObjectWithTag("WoodDoor").GetComponent<DoorAnim>();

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
            DoorAnim.Door();
        }
        StartCoroutine(Fall());
    }

    IEnumerator Fall()
    {
        yield return new WaitForSeconds(fallDelay);
        // Kinematic bodies ignore gravity and forces and move only when code moves them.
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
