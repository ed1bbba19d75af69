/*
 * Checks three linked enemies every frame and, once all three have health of zero or below,
 * unlocks a Steam achievement if it is not already held.
 */
using Steamworks;
using UnityEngine;

public class JellyBossSteam : MonoBehaviour
{
    public enemy enemyOne;
    public enemy enemyTwo;
    public enemy enemyThree;
    void Update()
    {
        if (enemyOne.currentHealth <= 0 & enemyTwo.currentHealth <= 0 & enemyThree.currentHealth <= 0)
        {
            bool Ach;
            SteamUserStats.GetAchievement("Jelly_4thBoss", out Ach);
            if (Ach == false)
            {
                SteamUserStats.SetAchievement("Jelly_4thBoss");
                SteamUserStats.StoreStats();
            }
        }
    }
}
