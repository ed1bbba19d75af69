using UnityEngine;

/// <summary>
/// Makes the camera look down through the "LookDown" trigger of the camera rig's Animator.
/// </summary>
public class LookDown : MonoBehaviour
{
    public Animator camAnim;

    public void CamDownLookOn()
    {
        camAnim.SetTrigger("LookDown");
    }
}
