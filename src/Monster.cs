/*
 * Moves the object along its own right axis at speed units per second.
 */
using UnityEngine;

public class Monster : MonoBehaviour
{
    public float speed = 8f;
    void Update()
    {
        float moveThisFrame = speed * Time.deltaTime;

        transform.Translate(Vector3.right * moveThisFrame);
    }
}
