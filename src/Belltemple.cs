/*
 * Gathers a code that the platform scripts append to and rings the bell when the player enters
 * while the code is "3142". Any other four-character code, or any code of five or more characters,
 * is cleared, and each clearing sends "Close" to all four platforms.
 */
using UnityEngine;

public class Belltemple : MonoBehaviour
{
    public string codeTextValue = "";
    public MusicInstrumantControlAnim MusicInstrumantControlAnim;
    public Animator RingAnim;
    public AudioSource BellSounds;
    public Collider2D Collider;
    public BellPlatform BellPlatform;
    public BellPlatform1 BellPlatform1;
    public BellPlatform2 BellPlatform2;
    public BellPlatform3 BellPlatform3;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so "3141" (length 4, wrong) is cleared at once, while "3142" stays
        // until another character arrives.
        if(codeTextValue.Length == 4 & codeTextValue != "3142") { 

            codeTextValue = "";
            BellPlatform.ReturnAnim();
            BellPlatform1.ReturnAnim2();
            BellPlatform2.ReturnAnim3();
            BellPlatform3.ReturnAnim4();
        }
        // Catches a character appended after "3142", such as "31421", which the first check lets
        // through.
        if (codeTextValue.Length >= 5) { 
        
            codeTextValue = "";
            BellPlatform.ReturnAnim();
            BellPlatform1.ReturnAnim2();
            BellPlatform2.ReturnAnim3();
            BellPlatform3.ReturnAnim4();
        }
    }

    public void AddDigit(string digit) {

        codeTextValue += digit;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player" &  codeTextValue == "3142") {

            // Flips the collider's state instead of setting it, so each qualifying entry reverses
            // the previous one.
            Collider.enabled = !Collider.enabled;
            MusicInstrumantControlAnim.InstrumentAnima();
            RingAnim.SetTrigger("OnRing");
            BellSounds.Play();

        }

    }
}
