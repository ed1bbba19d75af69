/*
 * Closes the knight door while the player is inside the trigger and opens it again when the player
 * leaves.
 */
using UnityEngine;

public class KnightDoor : MonoBehaviour
{
    public Animator KnightAnim;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            KnightAnim.SetTrigger("CloseDoor");
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            KnightAnim.SetTrigger("OpenDoor");
        }
    }
}
