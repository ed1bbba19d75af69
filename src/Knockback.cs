using UnityEngine;
using System.Collections;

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
                // Made dynamic for the impulse, then returned to kinematic after KnockbackTime.
                Enemy.isKinematic = false;
                Vector2 difference = Enemy.transform.position - transform.position;
                // Fixed strength: an enemy at (3, 4) from this object gets impulse (2.4, 3.2),
                // magnitude 4, whatever the distance.
                difference = difference.normalized * 4f;
                Enemy.AddForce(difference, ForceMode2D.Impulse);
                StartCoroutine(KnockCo(Enemy));
            }
            
        }
    }

    private IEnumerator KnockCo(Rigidbody2D Enemy)
    {
        yield return new WaitForSeconds(KnockbackTime);
        Enemy.velocity = Vector2.zero;
        Enemy.isKinematic = true;
    }
}
