/*
 * When the player enters this trigger, sets the shared static PlayerMovement.speed back to 6.
 */
using UnityEngine;

public class SpeedToNormal : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            PlayerMovement.speed = 6f;
        }
    }
}
