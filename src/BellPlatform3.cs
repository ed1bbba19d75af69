/*
 * Opens one platform animator when the player enters the trigger, closes it when Belltemple calls
 * ReturnAnim4 after clearing its code, and AddDigit appends to Belltemple's shared code string.
 */
using UnityEngine;

public class BellPlatform3 : MonoBehaviour
{
    public Animator PlatformAnim4;
    public AudioSource AudioOn;
    public Belltemple Belltemple;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            PlatformAnim4.SetTrigger("Open");
        }

    }
    void CreateAudio()
    {

        AudioOn.Play();
    }

    public void ReturnAnim4()
    {
        PlatformAnim4.SetTrigger("Close");
    }
    public void AddDigit(string digit)
    {

        Belltemple.codeTextValue += digit;
    }
}
