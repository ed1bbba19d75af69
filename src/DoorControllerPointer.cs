/*
 * Plays the door sound and opens the door when the player enters after all three door points have
 * been collected.
 */
using UnityEngine;

public class DoorControllerPointer : MonoBehaviour
{
    public DoorPoint DoorPoint;
    public DoorPoint2 DoorPoint2;
    public DoorPoint3 DoorPoint3;
    public AudioSource DoorS;
    public Animator DoorAnim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The DoorPoint scripts set these three flags and clear them only in their Start, so
        // collected points stay collected.
        if(DoorPoint.PointDoorOn & DoorPoint2.PointDoorOn2 & DoorPoint3.PointDoorOn3 &
            collision.tag == "Player") {

            DoorS.Play();
            DoorAnim.SetTrigger("openDoor");
        }
    }
}
