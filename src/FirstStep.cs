/*
 * Unlocks a Steam achievement when this component starts, if the achievement is not already held.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.Events;

public class FirstStep : MonoBehaviour
{
    void Start()
    {
        bool Ach;
        SteamUserStats.GetAchievement("First_Step", out Ach);
        if (Ach == false)
        {
            SteamUserStats.SetAchievement("First_Step");
            SteamUserStats.StoreStats();
        }
    }
    void Update()
    {
        
    }
}
