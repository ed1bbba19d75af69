/*
 * Moves a projectile along its local right axis at speed from the first frame. On each trigger
 * contact it damages any enemy or BossOne component on the hit collider and spawns impactEffect at
 * its own position and rotation. It destroys itself when it touches a Ground-layer object or once
 * no camera renders it.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
    public Rigidbody2D rb;
    public GameObject impactEffect;
    public int damage = 25;
    public float speed = 20f;
    // Start is called before the first frame update
    void Start()
    {                                                                                                               
        rb.velocity = transform.right * speed;
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D hitInfo)
    {
      
      enemy enemy = hitInfo.GetComponent<enemy>();
      BossOne bossOne = hitInfo.GetComponent<BossOne>();
          if (enemy != null)
        {
            enemy.TakeDamage(damage);
        }
        if (bossOne != null)
        {
            bossOne.TakeDamage(damage);
        }
            Instantiate(impactEffect, transform.position, transform.rotation);

            // A hit on anything not on the Ground layer leaves the arrow flying, so one arrow can
            // damage several targets.
            if (hitInfo.gameObject.layer == LayerMask.NameToLayer("Ground"))
            {
                Destroy(gameObject);
            }
           
      
    
    }

    void OnBecameInvisible()
    {
        enabled = false;
        Destroy(gameObject);
    }
}
