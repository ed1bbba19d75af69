/*
 * Checks the linked enemy's health every frame and unlocks a Steam achievement once that health is
 * 30 or below, if the achievement is not already held.
 */
using Steamworks;
using UnityEngine;

public class eVILbOSSsTEAM : MonoBehaviour
{
    public enemy enemy;

    void Update()
    {
        if (enemy.currentHealth <= 30)
        {
            bool Ach;
            SteamUserStats.GetAchievement("Evil_5thBoss", out Ach);
            if (Ach == false)
            {
                SteamUserStats.SetAchievement("Evil_5thBoss");
                SteamUserStats.StoreStats();
            }
        }
    }
}
