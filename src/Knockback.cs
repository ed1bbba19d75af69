using UnityEngine;

/// <summary>
/// Pushes tagged enemies away from this object when their trigger is entered.
/// </summary>
public class Knockback : MonoBehaviour
{
    public float KnockbackTime;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("enemy"))
        {
            Rigidbody2D Enemy = other.GetComponent<Rigidbody2D>();
            if (Enemy != null)
            {
                // Made dynamic just for the impulse, then returned to kinematic.
                Enemy.isKinematic = false;
                Vector2 difrance = Enemy.transform.position - transform.position;
                // Fixed strength: an enemy at (3, 4) from this object gets impulse (2.4, 3.2),
                // magnitude 4, whatever the distance.
                difrance = difrance.normalized * 4f;
                Enemy.AddForce(difrance, ForceMode2D.Impulse);
                Enemy.isKinematic = true;
            }
            
        }
    }
}
