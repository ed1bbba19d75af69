/*
 * Starts with CameraOne active and switches to CameraTwo when the player enters this trigger;
 * nothing here switches back.
 */
using UnityEngine;

public class Switchingcameras : MonoBehaviour
{
    public GameObject CameraOne;
    public GameObject CameraTwo;

    void Start()
    {
        CameraOne.SetActive(true);
        CameraTwo.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            CameraTwo.SetActive(true);
            CameraOne.SetActive(false);
            
        }
    }
}
