/*
 * While a Player-tagged collider is inside the trigger, the hiding animation is opened and
 * HadeIsOn is true; on exit the animation closes and the flag is cleared. The two helper methods
 * only play the assigned sound or particles.
 */
using UnityEngine;

public class HadingBox : MonoBehaviour
{
    public Animator HadingAnim;
    public Animator JumperAnim;
    public ParticleSystem particalSystem;
    public bool HadeIsOn;
    
    public AudioSource AudioOn;
   

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            HadingAnim.SetTrigger("Open");
            HadeIsOn = true;
        }
        
    }

    void CreateAudio()
    {
        AudioOn.Play();
    }

    void CreateEffacts()
    {
        particalSystem.Play();
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
       
        if(collision.tag == "Player")
        {
            HadeIsOn = false;
            HadingAnim.SetTrigger("Close");
        }
    }

    

}
