/*
 * Fires the shake trigger on camAnim when CamShake is called.
 */
using UnityEngine;

public class Shake : MonoBehaviour
{

    public Animator camAnim;

    public void CamShake()
    {
        camAnim.SetTrigger("shake");
    }
}
