/*
 * Checks that LevelLoader shows its loading screen and reports rising progress while it loads
 * scene 5.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J16_LoadingScreen : HostTest
{
    [Fact]
    public void LoadLevelShowsProgressUntilSceneIsActive()
    {
        Host.SceneNames.AddRange(Enumerable.Range(0, 6).Select(i => "L" + i));
        LevelLoader ll = null; GameObject screen = null;
        Host.Scene(() =>
        {
            screen = Obj("Loading"); screen.SetActive(false);
            ll = Obj("Loader").AddComponent<LevelLoader>(); ll.LoadingScreen = screen;
            ll.slider = Obj("Slider").AddComponent<Slider>(); ll.progressText = Obj("Text").AddComponent<Text>();
        });
        Host.Frame();
        ll.LoadLevel(5);
        Assert.True(screen.activeSelf);
        var seen = new List<float>();
        // Samples the slider before each frame until the load lands, for at most ten frames.
        for (int i = 0; i < 10 && Host.LoadCount == 0; i++) { seen.Add(ll.slider.value); Host.Frame(); }
        Assert.Equal(5, Host.ActiveScene);
        // The samples must already be in non-decreasing order, and the last one before loading
        // must lie between 0.1 and 0.9.
        Assert.Equal(seen.OrderBy(v => v), seen);
        Assert.InRange(seen[^1], 0.1f, 0.9f);
        Assert.Equal((1f, "100%"), (ll.slider.value, ll.progressText.text));
    }
}
