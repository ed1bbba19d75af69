/*
 * Makes this object glide toward target plus offset each physics step. It counts timer down
 * whenever the player overlaps a box around playerPos and destroys itself once timer reaches zero.
 * The wire box drawn in the editor is the same area the overlap tests.
 */
using UnityEngine;

public class PlayerFollower : MonoBehaviour
{
    public Transform target;
    public float smoothing = 5f;

    public Vector2 offset = new Vector2(0f, 0f);

    public Transform playerPos;
    public float width;
    public float height;
    public float timer = 8;

    public LayerMask whatIsPlayer;

    public bool playerDetected;


    void FixedUpdate()
    {

        
        if(timer <=0)
        {
            Destroy();
        }
        playerDetected = Physics2D.OverlapBox(playerPos.position , new Vector2(width, height), 0, whatIsPlayer);
        if (playerDetected)
        {
            timer -= Time.deltaTime;


           
        }


        Vector2 currentPosition = transform.position;
        Vector2 targetPosition = target.position;
        // With smoothing 5 and the default 0.02 s physics step, each step covers 10% of the
        // remaining gap, keeping the current z.
        Vector2 smoothedPosition = Vector2.Lerp(currentPosition, targetPosition + offset, smoothing * Time.deltaTime);
        transform.position = new Vector3(smoothedPosition.x, smoothedPosition.y, transform.position.z);
        
    }

       void OnDrawGizmosSelected()
    {
        // Draw a blue wire cube at the detection area
        Gizmos.color = new Color(0, 0, 1, 1);
        Gizmos.DrawWireCube(playerPos.position, new Vector3(width, height, 1));
    }


    void Destroy()
    {
        Destroy(gameObject);
    }
}
