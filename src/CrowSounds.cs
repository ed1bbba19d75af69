/*
 * Plays the boss's spike-hit sound when createHitSpikeSound is called.
 */
using UnityEngine;

public class CrowSounds : MonoBehaviour
{
    public AudioSource BossHitSpikes;
    
    public void createHitSpikeSound() {

        BossHitSpikes.Play();
    }
}
