using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's level and XP, saved through SaveSystem; the texts are optional, as the copy that
/// PlayerPersistence makes with new has none.
/// </summary>
public class LevelSystem : MonoBehaviour
{
    public int level = 1;
    public float currentXp;
    public float requiredXp = 100f;

    public Text levelText;
    public Text xpText;

    void Start()
    {
        UpdateXpUI();
    }

    public void UpdateXpUI()
    {
        if (levelText != null)
        {
            levelText.text = level.ToString();
        }
        if (xpText != null)
        {
            xpText.text = currentXp.ToString("0") + "/" + requiredXp.ToString("0");
        }
    }

    /// <summary>
    /// One level up (LevelUpPoints).
    /// </summary>
    public void Level2()
    {
        level += 1;
        UpdateXpUI();
    }

    /// <summary>
    /// Three levels up (the x3 pickup).
    /// </summary>
    public void Level5()
    {
        level += 3;
        UpdateXpUI();
    }

    public void SavePlayer()
    {
        SaveSystem.SavePlayer(this);
    }

    public void LoadPlayer()
    {
        // LoadPlayer returns null when nothing has been saved yet.
        PlayerData1 data = SaveSystem.LoadPlayer();
        if (data == null)
        {
            return;
        }
        level = data.level;
        currentXp = data.currentXp;
        requiredXp = data.requiredXp;
        UpdateXpUI();
    }
}
