/*
 * Sets the spider's "HitPlayer" trigger when the player enters. SpiderDust plays the dust
 * particles, and Spikes sets "SpikesAttack" on the separate spike animator.
 */
using UnityEngine;

public class Spider : MonoBehaviour
{
    public ParticleSystem SpiderE;
    public Animator SpiderAnim;
    public Animator SpikeAnim;
    void Start()
    {
  
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player"){ 
        
            SpiderAnim.SetTrigger("HitPlayer");
        }
    }

    public void SpiderDust() { 
    
        SpiderE.Play();
    }

    public void Spikes() {
        SpikeAnim.SetTrigger("SpikesAttack");
    }
}
