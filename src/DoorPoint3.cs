/*
 * Collects the third door point when the player touches it. It plays the pickup sound, sets
 * PointDoorOn3 for DoorControllerPointer, shows Point3, and plays the fly animation.
 */
using UnityEngine;

public class DoorPoint3 : MonoBehaviour
{
    public AudioSource pointGetSound3;
    public GameObject Point3;
    public bool PointDoorOn3;
    public Animator PointAnim3;
    // Start is called before the first frame update
    void Start()
    {
        // Starts uncollected, whatever value the Inspector holds.
        PointDoorOn3 = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            pointGetSound3.Play();
            PointDoorOn3 = true;
            Point3.SetActive(true);
            PointAnim3.SetTrigger("fly");

        }
    }
}
