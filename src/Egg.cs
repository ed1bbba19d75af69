/*
 * Launches the egg's body once at start along its local right direction at speed, so the spawn
 * rotation sets the flight direction.
 */
using UnityEngine;

public class Egg : MonoBehaviour
{
    public Rigidbody2D rb;
    public GameObject impactEffect;
    public float speed = 20f;
    void Start()
    {
        rb.velocity = transform.right * speed;
    }

    // Spawns the impact effect on each contact.
    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        Instantiate(impactEffect, transform.position, transform.rotation);
    }
}
