/*
 * Plays the door-opening trigger when an object tagged Rock enters this trigger.
 */
using UnityEngine;

public class DoorController : MonoBehaviour
{
     public Animator DoorAnim;

     void OnTriggerEnter2D(Collider2D collision)
     {
        if(collision.tag == "Rock")
        {

            DoorAnim.SetTrigger("OpenDoor");

        }
     }
}
