// Stand-in for Steamworks.NET (Steamworks): the user's achievements, kept in memory for the run. No Steam
// client is reached; StoreCount records how often the stats were sent.
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> unlocked = new HashSet<string>();
        static SteamUserStats() { Host.Resetting += () => { unlocked.Clear(); StoreCount = 0; }; }

        public static int StoreCount { get; private set; }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = unlocked.Contains(name);
            return true;
        }

        public static bool SetAchievement(string name) => unlocked.Add(name) || true;

        public static bool StoreStats()
        {
            StoreCount++;
            return true;
        }
    }
}
