/*
 * Moves a 2D physics body with wind. The trigger callbacks keep the last "Wind Area" object
 * entered and set a flag. While the flag is set, each physics step pushes the body by that area's
 * direction times strength. A separate lifetime counter drops each frame until it reaches zero or
 * less.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    public bool inWindZone = false;
    public GameObject WindZone;
    
    public float lifeTime = 1000f;
    private Rigidbody2D rb;
    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        
         if (lifeTime > 0)
        { 
        lifeTime -= Time.deltaTime;
        }

    }

    private void FixedUpdate()
     {
        if(inWindZone == true)
        {
            rb.AddForce(WindZone.GetComponent<WindArea>().direction * WindZone.GetComponent<WindArea>().strength);
        }
     }

    void OnTriggerEnter2D(Collider2D coll)
     {
        if(coll.gameObject.tag == "Wind Area")
        {
            WindZone = coll.gameObject;
            inWindZone = true;
        }
     }

     void OnTriggerExit2D(Collider2D coll)
     {
        if(coll.gameObject.tag == "Wind Area")
        {
            // WindZone keeps its reference after the body leaves, so only the flag stops the push;
            // entering another area replaces the reference.
            inWindZone = false;
        }

     }

    private void Destruction()
    {

        Destroy(gameObject);


    }

}
