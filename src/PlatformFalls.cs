/*
 * Offers a method that sets the DownPlatform trigger on the assigned animator.
 */
using UnityEngine;

public class PlatformFalls : MonoBehaviour
{
    public Animator platformDown;
    void Platform()
    {
        platformDown.SetTrigger("DownPlatform");
    }
}
