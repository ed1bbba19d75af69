/*
 * When the player enters, turns off the first camera object and turns on the second.
 */
using UnityEngine;

public class CameraOnAndOff : MonoBehaviour
{
    public GameObject Camera1;
    public GameObject Camera2;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player") {

            Camera1.SetActive(false);
            Camera2.SetActive(true);
        
        }
    }
}
