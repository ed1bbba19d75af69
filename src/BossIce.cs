/*
 * Checks the linked enemy's health every frame and, once it is zero or below, unlocks a Steam
 * achievement if it is not already held.
 */
using Steamworks;
using UnityEngine;

public class BossIce : MonoBehaviour
{
    public enemy enemy;

    void Update()
    {
        if (enemy.currentHealth <= 0)
        {
            bool Ach;
            SteamUserStats.GetAchievement("Ice_TwoBoss", out Ach);
            if (Ach == false)
            {
                SteamUserStats.SetAchievement("Ice_TwoBoss");
                SteamUserStats.StoreStats();
            }
        }
    }
}
