using UnityEngine;

/// <summary>
/// A projectile that moves along its right axis at speed.
/// </summary>
public class Egg : MonoBehaviour
{
    public Rigidbody2D rb;
    public GameObject impactEffect;
    public float speed = 20f;
    void Start()
    {
        rb.velocity = transform.right * speed;
    }

    // Update is called once per frame
    void Update()
    {
        Instantiate(impactEffect, transform.position, transform.rotation);
    }
}
