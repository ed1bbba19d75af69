/*
 * Keeps the platform kinematic until the player touches it, then switches it to dynamic 0.3
 * seconds later so that physics makes it fall.
 */
using UnityEngine;

public class GreenPlatform : MonoBehaviour
{
    public Rigidbody2D Rb;
    // Start is called before the first frame update
    void Start()
    {
        Rb.bodyType = RigidbodyType2D.Kinematic;
        Rb = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Player")) {

            // Each touch before the fall schedules another call, and each call only sets the same
            // body type again.
            Invoke("FallThePlatform", 0.3f);
        }
    }

    public void FallThePlatform() {

        Rb.bodyType = RigidbodyType2D.Dynamic;

    }
}
