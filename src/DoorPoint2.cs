/*
 * Collects the second door point when the player touches it. It plays the pickup sound and fly
 * animation, sets PointDoorOn2 for DoorControllerPointer, and shows Point2.
 */
using UnityEngine;

public class DoorPoint2 : MonoBehaviour
{
    public GameObject Point2;
    public AudioSource pointGetSound2;
    public bool PointDoorOn2;
    public Animator PointAnim2;
    // Start is called before the first frame update
    void Start()
    {
        // Starts uncollected, whatever value the Inspector holds.
        PointDoorOn2 = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            pointGetSound2.Play();
            PointAnim2.SetTrigger("fly");
            PointDoorOn2 = true;
            Point2.SetActive(true);

        }
    }
}
