/*
 * Opens one platform animator when the player enters the trigger, closes it when Belltemple calls
 * ReturnAnim3 after clearing its code, and AddDigit appends to Belltemple's shared code string.
 */
using UnityEngine;

public class BellPlatform2 : MonoBehaviour
{
    public Animator PlatformAnim3;
    public AudioSource AudioOn;
    public Belltemple Belltemple;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            PlatformAnim3.SetTrigger("Open");
        }

    }
    void CreateAudio()
    {

        AudioOn.Play();
    }

    public void ReturnAnim3()
    {
        PlatformAnim3.SetTrigger("Close");
    }
    public void AddDigit(string digit)
    {

        Belltemple.codeTextValue += digit;
    }
}
