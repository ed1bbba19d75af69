/*
 * Checks Continue. With nothing saved, ContnueGame loads nothing. An XpSaver in scene 3 stores 3
 * as SavedScene and sets the time scale back to 1. After Host.Reset the scene names are registered
 * again, and Continue loads scene 3.
 */
using UnityEngine;
using Xunit;

public class J15_Continue : HostTest
{
    [Fact]
    public void SavedSceneIsContinuedAfterRestart()
    {
        var names = new[] { "Menu", "L1", "L2", "L3" };
        Host.SceneNames.AddRange(names);
        var go = Obj("Continue").AddComponent<LoadToLevel>();
        go.ContnueGame();
        Host.Frame();
        Assert.Equal(0, Host.LoadCount);
        Host.ActiveScene = 3; Time.timeScale = 0;
        Host.Scene(() => Obj("Saver").AddComponent<XpSaver>());
        Host.Frame();
        Assert.Equal((1f, 3), (Time.timeScale, PlayerPrefs.GetInt("SavedScene")));
        Host.Reset(Application.persistentDataPath);
        Host.SceneNames.AddRange(names);
        Obj("Continue").AddComponent<LoadToLevel>().ContnueGame();
        Host.Frame();
        Assert.Equal((1, 3), (Host.LoadCount, Host.ActiveScene));
    }
}
