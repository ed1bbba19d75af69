/*
 * Opens the spikes five seconds after the player enters, and in every frame where enemyone has
 * zero health or less it sets "Dead" on the spikes.
 */
using UnityEngine;

public class SpikesController : MonoBehaviour
{
    public Animator SpikeAnim;
    public enemy enemyone;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        
        if (collision.tag == "Player") {

            Invoke("SpikesOpen", 5f);

        }
    }
    public void SpikesOpen() { 
    
        SpikeAnim.SetTrigger("Open");
    }
    private void Update()
    {
        if(enemyone.currentHealth <= 0)
        { SpikeAnim.SetTrigger("Dead"); }
    }
}
