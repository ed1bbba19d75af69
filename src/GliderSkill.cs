/*
 * A pickup that, when the player enters, enables the player's FlyingJump component, sets the UI
 * "On" trigger and destroys itself.
 */
using UnityEngine;

public class GliderSkill : MonoBehaviour
{
    public GameObject Player;
    public Animator UIART;
    public FlyingJump FlyingJump;
    public AudioSource SkillpoinS;
   
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            Player.GetComponent<FlyingJump>().enabled = true;
            UIART.SetTrigger("On");
           Destroy(gameObject);
            SkillpoinS.Play();
        }
    }
}
