/*
 * Plain data read by Ball: the force each physics step is direction times strength.
 */
using UnityEngine;

public class WindArea : MonoBehaviour
{
    public float strength;
    public Vector2 direction; 
}
