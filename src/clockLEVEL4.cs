/*
 * Unlocks a Steam collectible achievement when an object tagged Player enters this trigger, if the
 * achievement is not already held.
 */
using Steamworks;
using UnityEngine;

public class clockLEVEL4 : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            bool Ach;
            SteamUserStats.GetAchievement("Collectible4", out Ach);
            if (Ach == false)
            {
                SteamUserStats.SetAchievement("Collectible4");
                SteamUserStats.StoreStats();
            }
        }
    }
}
