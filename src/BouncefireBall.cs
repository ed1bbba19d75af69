/*
 * Drives a hovering fire ball. Each frame it blends its velocity halfway toward a fresh random
 * direction, eases its position toward target, and checks a box around playerPos for the player
 * layer. While the player is in the box, the ball stops, triggers its spike attack and counts
 * timer down. Once timer reaches zero, it triggers its hurt animation and schedules its own
 * destruction one second later through the Destroy method.
 */
using UnityEngine;

public class BouncefireBall : MonoBehaviour
{
    public Rigidbody2D rb;
    public Transform target;

    public float followSpeed = 4f;

   

    public Transform playerPos;
    public float width;
    public float height;
    public float timer = 8;

    public bool playerDetected;
    public Animator BallAnim;

    public LayerMask whatIsPlayer;



    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
       
            float minSpeed = 5f;
            float maxSpeed = 20f;
            float changeSpeedSpeed = 0.5f;

            float randomSpeed = UnityEngine.Random.Range(minSpeed, maxSpeed);
            float randomAngle = UnityEngine.Random.Range(0f, Mathf.PI * 2f);

            Vector2 randomDirection = new Vector2(Mathf.Cos(randomAngle), Mathf.Sin(randomAngle)) * randomSpeed;
        // A lerp factor of 0.5 moves the velocity halfway per frame: from (0,0) toward a random
        // (10,0) it becomes (5,0).
        rb.velocity = Vector2.Lerp(rb.velocity, randomDirection, changeSpeedSpeed);



        if (target != null)
        {
            transform.position = Vector3.Lerp(transform.position, target.position,  followSpeed*Time.deltaTime);
        }

        playerDetected = Physics2D.OverlapBox(playerPos.position, new Vector2(width, height), 0, whatIsPlayer);
        if (playerDetected)
        {
            rb.velocity = new Vector2(0, 0);
            timer -= Time.deltaTime;

            BallAnim.SetTrigger("attack spikes");

        }

        if (timer <= 0)
        {
                BallAnim.SetTrigger("hurt");

            Invoke("Destroy", 1);

        }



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
