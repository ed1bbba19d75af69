/*
 * Belltemple calls InstrumentAnima to start the "Dig" animation. Shaker shakes the camera through
 * CinemachineShake, and Effact plays the rock particles.
 */
using UnityEngine;

public class MusicInstrumantControlAnim : MonoBehaviour
{
    public ParticleSystem EffactRocks;
    public Animator instrument;
    
    public void InstrumentAnima() {

        instrument.SetTrigger("Dig");
    }

    public void Shaker() {

        CinemachineShake.Instance.ShakeCamera(10f, 0.5f);
    }
    public void Effact() { 
    
        EffactRocks.Play();
    }
}
