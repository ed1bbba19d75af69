/*
 * Checks the collectible panel. A rock's touch leaves it shut; the player's touch opens the panel
 * and back button, plays audio, frees and shows the cursor and selects the back button. Close
 * hides the panel and locks and hides the cursor again.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class J28_CollectiblePanel : HostTest
{
    [Fact]
    public void PlayerOpensPanelAndCloseReverses()
    {
        var c = Zone<Collectbals>(); (c.PanalUi, c.BackButton) = (Obj("Panel"), Obj("Back"));
        c.PanalUi.SetActive(false); c.BackButton.SetActive(false);
        // Starting locked and hidden makes the cursor changes in both directions observable.
        Cursor.lockState = CursorLockMode.Locked; Cursor.visible = false;
        Host.TriggerEnter(C(c), Obj("Rock").AddComponent<BoxCollider2D>());
        Assert.False(c.PanalUi.activeSelf);
        Host.TriggerEnter(C(c), Obj("Player", tag: "Player").AddComponent<BoxCollider2D>());
        Assert.True(c.PanalUi.activeSelf && c.BackButton.activeSelf && c.audioSource.isPlaying && Cursor.visible);
        Assert.Equal((1, 1, CursorLockMode.None), (N(c, "Close"), N(c, "OpenUI"), Cursor.lockState));
        Assert.Same(c.BackButton, EventSystem.current.currentSelectedGameObject);
        c.Close();
        Assert.Equal((false, 1, CursorLockMode.Locked, false), (c.PanalUi.activeSelf, N(c, "CloseUI"), Cursor.lockState, Cursor.visible));
    }
}
