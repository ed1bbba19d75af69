/*
 * Tests the pause menu through pause, options, resume, restart, return to menu and quit. PauseMenu
 * starts disabled and TurnOnPuaseMenu enables it, so the first press is ignored and a press two
 * frames later pauses. Pausing stops time, disables the combat component, frees the cursor and
 * selects the first pause button, and HideMapOnMenu hides the map a frame later. Restart resets
 * both static speeds and reloads L2. LoadMenu stores 2 as SavedScene and goes to scene 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using Xunit;

public class J14_PauseMenu : HostTest
{
    [Fact]
    public void PauseResumeOptionsRestartMenuQuit()
    {
        PauseMenu pm = null; PlyaerCombat pc = null;
        GameObject ui = null, opt = null, b1 = null, b2 = null, map = null;
        Host.SceneNames.AddRange(new[] { "Menu", "L1", "L2" });
        Host.ActiveScene = 2;
        Host.Scene(Host.SceneBuilders["L2"] = () =>
        {
            Obj("Player", tag: "Player");
            var c = Obj("Combat"); pc = c.AddComponent<PlyaerCombat>(); pc.attackPoint = c.transform;
            ui = Obj("PauseUI"); ui.SetActive(false); opt = Obj("Options"); opt.SetActive(false);
            b1 = Obj("B1"); b2 = Obj("B2"); map = Obj("Map");
            var m = Obj("Pause"); m.AddComponent<AudioSource>(); pm = m.AddComponent<PauseMenu>(); pm.enabled = false;
            pm.pauseMenuUI = ui; pm.OptionsMenu = opt; pm.puseFirstButton = b1; pm.optionFirstButton = b2; pm.playerCombat = c;
            Obj("Turn").AddComponent<TurnOnPuaseMenu>().PauseMenuObject = m;
            var hb = Obj("Box").AddComponent<HadingBox>(); hb.HadingAnim = hb.gameObject.AddComponent<Animator>();
            var h = Obj("Hide").AddComponent<HideMapOnMenu>(); h.Menu = pm; h.HadingBox = hb; h.Map = map;
        });
        void Pause() => InputHost.Press("UI", "PauseMenu");
        GameObject Sel() => EventSystem.current.currentSelectedGameObject;
        Pause();
        Assert.False(ui.activeSelf);
        Host.Frames(2);
        Pause();
        Assert.True(ui.activeSelf && pm.GameIsPaused && !pc.enabled && Cursor.visible);
        Assert.Equal((0f, CursorLockMode.None, b1), (Time.timeScale, Cursor.lockState, Sel()));
        Host.Frame();
        Assert.False(map.activeSelf);
        pm.Options();
        Assert.Equal((true, b2), (opt.activeSelf, Sel()));
        pm.BackFromO();
        Assert.Same(b1, Sel());
        pm.Resume();
        Assert.False(ui.activeSelf || pm.GameIsPaused || !pc.enabled || Cursor.visible);
        Assert.Equal((1f, CursorLockMode.Locked), (Time.timeScale, Cursor.lockState));

        // Time is stopped and both static speeds are raised to 7, so the next checks show
        // RestartCheckpoint bringing them back to 1 and 6.
        Time.timeScale = 0; PlayerMovement.speed = PlayerMovemonetWithoutx2j.speed = 7;
        pm.RestartCheckpoint();
        Assert.Equal((1f, 6f, 6f), (Time.timeScale, PlayerMovement.speed, PlayerMovemonetWithoutx2j.speed));
        Host.Frame();
        // The reload of the active scene 2 shows up only after the next frame.
        Assert.Equal((1, 2), (Host.LoadCount, Host.ActiveScene));
        Host.Frames(2);
        pm.LoadMenu();
        Host.Frame();
        Assert.Equal((0, 2), (Host.ActiveScene, PlayerPrefs.GetInt("SavedScene")));
        pm.QuitGame();
        // The check only looks for the quit request recorded by the host.
        Assert.True(Host.QuitRequested);
    }
}
