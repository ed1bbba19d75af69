/*
 * When the player enters, plays the switch sound and starts the volume's lens effect, which
 * EndEffect ends one second later. In the same call it swaps which scene objects are active, turns
 * off the level music object and starts the outro.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

public class SwitchEffectVolume : MonoBehaviour
{
    public GameObject Eobject;
    public GameObject ALLGameObJECT;
    public GameObject room;
    public GameObject platform;
    public GameObject EvilFace;
    public VolumeManager VolumeManager;
    public GameObject Music;
    public AudioSource OutroMusic;
    public AudioSource SwitchSound;
    public GameObject StopDontdestroy;
    

    // Start is called before the first frame update
    public void Start()
    {
        
    }




    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            SwitchSound.Play();

            
            VolumeManager.LensUp();


            // Invoke only queues EndEffect, so the object swaps below still run in this same call.
            Invoke("EndEffect", 1f);
            
            Eobject.SetActive(true);
            room.SetActive(true);
            platform.SetActive(false);
            ALLGameObJECT.SetActive(false);

            


            EvilFace.SetActive(false);

             Music.SetActive(false);


              OutroMusic.Play();

            StopDontdestroy.SetActive(true);



        }
    }

    public void EndEffect()
    {
        VolumeManager.LensDown();
    }

 


}
