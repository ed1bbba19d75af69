/*
 * While an object tagged Player touches this platform, it is made a child of the platform, so it
 * moves along with it. It is unparented when contact ends. Contact also sets moving, which
 * FixedUpdate checks.
 */
using UnityEngine;

public class TestPlatformmoving : MonoBehaviour
{

    bool moving = false;

    [SerializeField]

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.CompareTag("Player"))
        {
            moving = true;
            collision.collider.transform.SetParent(transform);
        }
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.collider.CompareTag("Player"))
        {
            collision.collider.transform.SetParent(null);
        }
    }

    void FixedUpdate()
    {

        if (moving)
        {

        }
    }
}
