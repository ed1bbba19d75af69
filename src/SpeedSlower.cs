using UnityEngine;

/// <summary>
/// Restores the player's normal state when touched: speed goes back to 7, and the normal animation,
/// mass, gravity and jump-power preset is applied.
/// </summary>
public class SpeedSlower : MonoBehaviour
{
    public PlayerMovement PlayerMovement;
    public GameObject Player;
     void OnTriggerEnter2D(Collider2D collision)
    {
        
        if(collision.tag == "Player")
        {
            PlayerMovement.speed = 7f;
            PlayerMovement.AnimSpeedNorml();
        }
    }
}
