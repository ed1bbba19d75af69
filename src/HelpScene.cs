/*
 * Drives SlaveAnim from this trigger: the player entering sets Move and leaving sets Drop. Two
 * public methods play the falling sound and TranSound when called from elsewhere.
 */
using UnityEngine;

public class HelpScene : MonoBehaviour
{
    public Animator SlaveAnim;
    public AudioSource FallingSound;
    public AudioSource TranSound;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            SlaveAnim.SetTrigger("Move");

           
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            SlaveAnim.SetTrigger("Drop");
        }
    }

    public void CreateFallingS()
    {
        FallingSound.Play();
    }

    public void CreateTran()
    {
        TranSound.Play();
    }
}
