/*
 * When a Player-tagged collider enters this trigger, restores the player's health through the
 * assigned HealthController.
 */
using UnityEngine;

public class HealthLoader : MonoBehaviour
{
    public HealthController HealthController;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            this.HealthController.LoadPlayerHealth();
        }
    }
}
