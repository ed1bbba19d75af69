/*
 * A projectile fired along its right axis at speed. On a trigger contact it damages any enemy or
 * BossOne component on the hit object, spawns impactEffect and destroys itself.
 */
using UnityEngine;

public class ShotBall : MonoBehaviour
{
    public int damage = 25;
    public Rigidbody2D rb;
    public float speed = 20f;
    public GameObject impactEffect;
    void Start()
    {
        rb.velocity = transform.right * speed;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D hitInfo)
    {
        enemy enemy = hitInfo.GetComponent<enemy>();
        BossOne boss1 = hitInfo.GetComponent<BossOne>();
        // The two checks are independent, so an object that carries both components takes damage
        // from both calls.
        if (enemy != null)
        {
            enemy.TakeDamage(damage);
        }
        if (boss1 != null)
        { boss1.TakeDamage(damage); }
        Instantiate(impactEffect, transform.position, transform.rotation);
        Destroy(gameObject);
    }


}
