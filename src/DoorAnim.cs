/*
 * Fires the OpenDoor animator trigger when Door is called, for example by WoodDoor.
 */
using UnityEngine;

public class DoorAnim : MonoBehaviour
{

    public Animator DoorOpen;

    public void Door()
    {
        DoorOpen.SetTrigger("OpenDoor");
    }

}
