using UnityEngine;

/// <summary>
/// On the locked door's sprite: while enabled, the Player at the door opens the code panel and is
/// held until UIDoorCode lets it go.
/// </summary>
public class LockerOn : MonoBehaviour
{
    public GameObject PanlUi;

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Triggers reach disabled components too, so the door stays open once UIDoorCode disables this.
        if (enabled && collision.tag == "Player")
        {
            PanlUi.SetActive(true);
            PlayerMovement.speed = 0f;
            collision.GetComponent<PlayerMovement>().freez();
        }
    }
}
