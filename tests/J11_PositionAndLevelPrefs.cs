/*
 * Checks that PlayerSaver keeps the position (3,-2) and a level of 4 across Host.Reset. The first
 * run's object is deactivated before the reset, and the second run reads both back.
 */
using UnityEngine;
using Xunit;

public class J11_PositionAndLevelPrefs : HostTest
{
    [Fact]
    public void SurvivesRestart()
    {
        PlayerSaver s = null;
        void Load() => Host.Scene(() => s = Obj("P", 3, -2).AddComponent<PlayerSaver>());
        Load();
        Assert.True(s.PlayerData.Location == Vector2.zero && s.LevelSystem.level == 0);
        s.LevelSystem.level = 4;
        Host.Frame();
        s.gameObject.SetActive(false);
        Host.Reset(Application.persistentDataPath);
        Load();
        Assert.True(s.PlayerData.Location == new Vector2(3, -2) && s.LevelSystem.level == 4);
    }
}
