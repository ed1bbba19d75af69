/*
 * When the player enters, Change hides two objects and shows the black screen, bubble and face
 * objects.
 */
using UnityEngine;

public class ChangesceneColors : MonoBehaviour
{
    public GameObject ObjectOn;
    public GameObject ObjectTwo;
    public GameObject BlackScreen;
    public GameObject Bubble;
    public GameObject EvilFace;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player") {

            // Even with a zero delay, Invoke defers Change instead of calling it directly.
            Invoke("Change", 0f);
        }
    }

    public void Change()
    {
        ObjectOn.SetActive(false);
        ObjectTwo.SetActive(false);
        BlackScreen.SetActive(true);
        Bubble.SetActive(true);
        EvilFace.SetActive(true);
    }
}
