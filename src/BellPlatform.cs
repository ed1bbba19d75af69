/*
 * When the player enters this trigger, both platform animators get "Open"; Belltemple calls the
 * ReturnAnim methods to send "Close" when it clears its code, and AddDigit appends to that shared
 * code string.
 */
using UnityEngine;

public class BellPlatform : MonoBehaviour
{
    public Animator PlatformAnim;
    public Animator PlatformAnim2;
    public AudioSource AudioOn;
    public Belltemple Belltemple;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            PlatformAnim.SetTrigger("Open");
            PlatformAnim2.SetTrigger("Open");
        }

    }
    void CreateAudio() { 
    
        AudioOn.Play();
    }

    public void ReturnAnim() {
        PlatformAnim.SetTrigger("Close");
    }
    public void ReturnAnim2()
    {
        PlatformAnim2.SetTrigger("Close");
    }
    public void AddDigit(string digit) {

        Belltemple.codeTextValue += digit;
    }
}
