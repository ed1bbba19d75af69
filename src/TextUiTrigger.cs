/*
 * Opens the text animation when the player enters this trigger and closes it when they leave,
 * through the OpenTxt and CloseTxt triggers.
 */
using UnityEngine;

public class TextUiTrigger : MonoBehaviour
{
    public Animator TextAnim;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            TextAnim.SetTrigger("OpenTxt");
        }

    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            TextAnim.SetTrigger("CloseTxt");
        }

    }
}
