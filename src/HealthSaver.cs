/*
 * When a Player-tagged collider enters this trigger, stores the player's current health through
 * the assigned HealthController.
 */
using UnityEngine;

public class HealthSaver : MonoBehaviour
{
    public HealthController HealthController;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            this.HealthController.SavePlayerHealth();
        }
    }
}
