/*
 * Collects the first door point when the player touches it. It plays the fly animation and pickup
 * sound, sets PointDoorOn for DoorControllerPointer to read, and shows Point1.
 */
using UnityEngine;

public class DoorPoint : MonoBehaviour
{
    public GameObject Point1;
    public AudioSource pointGetSound;
    public bool PointDoorOn; 
    public Animator PointAnim;

    // Start is called before the first frame update
    void Start()
    {
        
       // Starts uncollected, whatever value the Inspector holds.
       PointDoorOn = false;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {

            PointAnim.SetTrigger("fly");
            pointGetSound.Play();
            PointDoorOn = true;
            Point1.SetActive(true);
          
        }
    }
}
