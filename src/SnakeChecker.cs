/*
 * Plays the water splash each time an object tagged "Water" enters this trigger.
 */
using UnityEngine;

public class SnakeChecker : MonoBehaviour
{
    public ParticleSystem waterSplash;
    private void OnTriggerEnter2D(Collider2D collision) {
        if(collision.tag == "Water") { 
        
            waterSplash.Play();
        } 
    }
}
