/*
 * Follows the player from fire damage to death and back. Standing in the fire collider lowers
 * health, shakes the Cinemachine camera and sets the heat overlay flag, and the text and slider
 * follow playerHealth. At zero the player gets the Dead trigger and death sound, combat and
 * crossbow are disabled, and movement is removed. After a delay between 0.9 and 1.02 the death
 * screen pauses the game. HealthController.Resume then reloads the current level and restores time
 * scale, speed and the pause menu.
 */
using Cinemachine;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class J08_PlayerHurtAndDeath : HostTest
{
    [Fact]
    public void BurnDieAndResume()
    {
        HealthController hc = null; HurtPlayer hp = null; Text tx = null; Collider2D pl = null, fc = null; Animator heat = null, pa = null;
        GameObject menu = null, ds = null; DeathScreen dsc = null; CinemachineBasicMultiChannelPerlin cam = null;
        // The index-1 scene, L1, is the one reloaded at the end.
        Host.SceneNames.AddRange(new[] { "Menu", "L1" });
        Host.ActiveScene = 1;
        Host.Scene(() =>
        {
            Obj("GM", tag: "GM").AddComponent<GameMaster>().LastCheckPointPos = new Vector2(2, 3);
            var v = Obj("Cam"); cam = v.AddComponent<CinemachineVirtualCamera>().AddCinemachineComponent<CinemachineBasicMultiChannelPerlin>(); v.AddComponent<CinemachineShake>();
            var p = Obj("P", tag: "Player"); pl = p.AddComponent<BoxCollider2D>(); pa = p.AddComponent<Animator>(); p.AddComponent<AudioSource>();
            hp = p.AddComponent<HurtPlayer>(); hp.HurtS = Obj("S").AddComponent<AudioSource>(); hp.DeathS = Obj("S").AddComponent<AudioSource>();
            var pm = p.AddComponent<PlayerMovement>(); pm.rb = p.AddComponent<Rigidbody2D>(); pm.rb.gravityScale = 0; pm.groundCheck = pm.groundCheck2 = pm.WaterCheck = p.transform;
            p.AddComponent<PlyaerCombat>(); p.AddComponent<CrossBow>();
            hc = p.AddComponent<HealthController>(); hc.PlayerCombat = hc.PlayerCrossBow = p; hc.ResumGame = Obj("B"); hc.DeathScreenUI = ds = Obj("DS"); ds.SetActive(false);
            Set(hc, "healthText", tx = Obj("T").AddComponent<Text>()); hc.healthBar = Obj("Br").AddComponent<Slider>(); hc.healthBar.maxValue = 100;
            fc = Obj("Fire").AddComponent<BoxCollider2D>(); var f = fc.gameObject.AddComponent<FireKillsPlayer>();
            Set(f, "enemyDamage", 10f); Set(f, "healthController", hc); f.UIScreenHeat = heat = Obj("H").AddComponent<Animator>();
            var dc = Obj("DC").AddComponent<DeathSceneCntroller>(); dc.PauseMenu = menu = Obj("Pause"); dc.HealthController = hc;
            dsc = Obj("D").AddComponent<DeathScreen>(); dsc.gameObject.AddComponent<AudioSource>(); dsc.pauseMenuUI = Obj("M");
        });
        // The cursor starts hidden and locked, so the later checks can see the death screen unlock
        // it.
        Cursor.visible = false; Cursor.lockState = CursorLockMode.Locked;
        Host.Frame();
        Assert.True(hc.transform.position == new Vector3(2, 3) && tx.text == "100");
        // Enters the fire, checks the heat flag, stays for n frames and leaves.
        void Burn(int n) { Host.TriggerEnter(fc, pl); Assert.True(heat.GetBool("FireOn")); Host.Frames(n); Host.TriggerExit(fc, pl); }
        Burn(3);
        // enemyDamage is set to 10, and three frames in the fire cost 30 (100 to 70). The health
        // display catches up two frames later.
        Assert.True(cam.m_AmplitudeGain == 3 && !heat.GetBool("FireOn") && pa.TriggerCount("Hurt") == 1 && hp.HurtS.isPlaying);
        Host.Frames(2);
        Assert.True(hc.playerHealth == 70 && tx.text == "70" && hc.healthBar.value == 70);
        // Eight more frames outweigh the remaining 70, yet the text and bar are expected to read
        // 0.
        Burn(8); hc.UpdateHealth(); Host.Frame();
        Assert.True(tx.text == "0" && hc.healthBar.value == 0 && pa.TriggerCount("Dead") == 1 && hp.DeathS.isPlaying && hc.transform.position.x == 1);
        // The PlayerMovement term is false only if that component was destroyed, while combat and
        // crossbow only have to be disabled.
        Assert.False(hp.GetComponent<PlyaerCombat>().enabled || hp.GetComponent<CrossBow>().enabled || hp.GetComponent<PlayerMovement>());
        Host.Run(.9f);
        Assert.True(!ds.activeSelf && Time.timeScale == 1 && menu.activeSelf);
        Host.Run(.12f);
        // GameIsPaused is static, so its value is read from the class and not from this instance.
        Assert.True(ds.activeSelf && hc.IsDeathScreenOn && Time.timeScale == 0 && HealthController.GameIsPaused && !menu.activeSelf);
        Assert.True(Cursor.visible && Cursor.lockState == 0 && EventSystem.current.currentSelectedGameObject == hc.ResumGame);
        dsc.Resume();
        Assert.True(!dsc.pauseMenuUI.activeSelf && Time.timeScale == 1);
        // Time is stopped again so the next checks show that hc.Resume itself sets the time scale
        // back to 1.
        Time.timeScale = 0;
        hc.Resume();
        Host.Frame();
        // A load count of 1 with scene 1 still active shows the current level was reloaded rather
        // than the menu. The static speed is expected back at 6.
        Assert.True(Host.LoadCount == 1 && Host.ActiveScene == 1 && Time.timeScale == 1 && !HealthController.GameIsPaused && PlayerMovement.speed == 6 && menu.activeSelf);
    }
}
