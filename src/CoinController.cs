/*
 * Keeps one coin counter that lasts across scenes, saves it to PlayerPrefs after each collection
 * and unlocks a Steam achievement once the total reaches coinsForAchievement. Coins reach it
 * through the static Instance, which Awake sets for the first copy only. Because the count is
 * saved, the threshold can be reached over several sessions.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.Events;

public class CoinController : MonoBehaviour
{
    public static CoinController Instance;
    public int coinsForAchievement = 8;
    private string coinCountKey = "CoinCount";
    private int coinCount;
    public UnityEvent onAchievementUnlock;
    private void Start()
    {
        LoadCoinCount();
    }
    private void Awake()
    {
        // DontDestroyOnLoad runs before the duplicate check, so a later copy is made persistent
        // and then destroyed at once.
        DontDestroyOnLoad(gameObject);

        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void CollectCoin(int value)
    {
        coinCount += value;
        SaveCoinCount();

        if (coinCount >= coinsForAchievement)
        {
            bool Ach;
            SteamUserStats.GetAchievement("coin_LevelOne", out Ach);
        if (Ach == false)
            {
                SteamUserStats.SetAchievement("coin_LevelOne");
                SteamUserStats.StoreStats();
            }
        }
    }

    void SaveCoinCount()
    {
        PlayerPrefs.SetInt(coinCountKey, coinCount);
        PlayerPrefs.Save();
    }

    void LoadCoinCount()
    {
        // With no saved key, the count stays at its default of zero.
        if (PlayerPrefs.HasKey(coinCountKey))
        {
            coinCount = PlayerPrefs.GetInt(coinCountKey);
        }
    }
}
