/*
 * Opens the door while the player stands in this trigger and closes it again when the player
 * leaves.
 */
using UnityEngine;

public class buttonController : MonoBehaviour
{
    public Animator DoorAnim;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {

            DoorAnim.SetTrigger("OpenDoor");
        }
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {

            DoorAnim.SetTrigger("CloseDoor");
        }
    }
}
