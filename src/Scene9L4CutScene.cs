/*
 * Cutscene steps that can each be called on their own: activating the player, playing the dust
 * particles, playing the dust sound, and activating the camera object.
 */
using UnityEngine;

public class Scene9L4CutScene : MonoBehaviour
{
    public GameObject Player;
    public ParticleSystem Dust;
    public AudioSource DustS;
    public GameObject Camera;
  
    public void P1On() {

        Player.SetActive(true);
    }

    public void DustE() { 
    
        Dust.Play();
    
    }
    public void DustSOn()
    {

        DustS.Play();

    }

    public void CameraGameObject() { 
    
        Camera.SetActive(true);
    }
}
