/*
 * A pickup: on the player's touch it shows an icon, fires the UI panel's "On" trigger and destroys
 * its own object; OFFui fires "Off".
 */
using UnityEngine;


public class ClaimDoubleJump : MonoBehaviour
{
    public GameObject Player; 
    public GameObject Icon; 
    public Animator UIPaper;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            Icon.SetActive(true);
        
             UIPaper.SetTrigger("On");
             
             Destroy(this.gameObject);
        }
    }

    public void OFFui()
    {
        UIPaper.SetTrigger("Off");
    }

}
