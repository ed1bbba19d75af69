using UnityEngine;

public class PushingObject : MonoBehaviour
{


    public float kickForce = 10f; // Adjust this value to control the kick strength.
    public bool kickInXDirection = true; // Whether to kick in the X direction.
    public bool kickInYDirection = true; // Whether to kick in the Y direction.

    // Gets triggered when the object collides with the player.
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Check if the player object has a Rigidbody2D component.
        if (collision.CompareTag("Player"))
        {
            Rigidbody2D playerRigidbody = collision.gameObject.GetComponent<Rigidbody2D>();
            if (playerRigidbody != null)
            {   


                // Starts at zero, so with both flags off the kick has no effect.
                Vector2 kickDirection = Vector2.zero;
                if (kickInXDirection)
                {
                    kickDirection.x = Vector2.right.x; 
                }
                if (kickInYDirection)
                {
                    kickDirection.y = Vector2.up.y; 
                }
                // Normalising keeps force constant: with both axes on, the direction is about
                // 0.707 each, still magnitude kickForce.
                playerRigidbody.AddForce(kickDirection.normalized * kickForce, ForceMode2D.Impulse);
            }
        }
    }
}
