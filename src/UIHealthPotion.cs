/*
 * Shows a note when the player enters: it frees the cursor and pauses time.
 */
using UnityEngine;

public class UIHealthPotion : MonoBehaviour
{

    public GameObject HealthPtionUINote; 

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Player"))
        {
            HealthPtionUINote.SetActive(true);
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            Time.timeScale = 0;
        }
    }

    public void ReturnFromUI()
    {
        Time.timeScale = 1;
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        HealthPtionUINote.SetActive(false);
        // Removing only this component stops the trigger from showing the note again, while the
        // object stays.
        Destroy(this);
    }
}
