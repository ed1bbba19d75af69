/*
 * Works like Arrow, but travels along its local up axis and destroys itself on every trigger
 * contact, whether or not the hit collider carries an enemy or BossOne component. impactEffect
 * spawns at its position and rotation on each hit, and it also destroys itself once no camera
 * renders it.
 */
using UnityEngine;

public class ArrowUp : MonoBehaviour
{
    public Rigidbody2D rb;
    public GameObject impactEffect;
    public int damage = 25;
    public float speed = 20f;
    // Start is called before the first frame update
    void Start()
    {                                                                                                               
        rb.velocity = transform.up * speed;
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

                Destroy(gameObject);
           
      
    
    }

    void OnBecameInvisible()
    {
        enabled = false;
        Destroy(gameObject);
    }
}
