/*
 * Unlocks a Steam collectible achievement when an object tagged Player enters this trigger, if the
 * achievement is not already held.
 */
using Steamworks;
using UnityEngine;

public class ConeLevelOne : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            bool Ach;
            SteamUserStats.GetAchievement("collectible_1", out Ach);
            if (Ach == false)
            {
                SteamUserStats.SetAchievement("collectible_1");
                SteamUserStats.StoreStats();
            }
        }
    }
}
