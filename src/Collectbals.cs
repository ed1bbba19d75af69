/*
 * When the player enters the trigger, this opens a UI panel with sound and animation, frees and
 * shows the cursor, and gives focus to the back button. Close hides the panel and locks and hides
 * the cursor again.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.EventSystems;

public class Collectbals : MonoBehaviour
{
    public Animator animatorUI;
    public GameObject BackButton;
    public Animator ItemAnim;
    public AudioSource audioSource;
    public GameObject PanalUi;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            PanalUi.SetActive(true);
            ItemAnim.SetTrigger("Close");

            audioSource.Play();
            BackButton.gameObject.SetActive(true);
            animatorUI.SetTrigger("OpenUI");
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            // Clearing the selection first makes the event system treat the back button as a new
            // selection.
            EventSystem.current.SetSelectedGameObject(null);
            EventSystem.current.SetSelectedGameObject(BackButton);
        }
    }
    public void Close()
    {
        PanalUi.SetActive(false);
        animatorUI.SetTrigger("CloseUI");
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false; 

    }
}
