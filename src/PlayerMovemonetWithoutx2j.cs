using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// Player controller without extra jumps: run, turn, and jump from the ground only. Move and
/// Jump are wired from the scene's PlayerInput.
/// </summary>
public class PlayerMovemonetWithoutx2j : MonoBehaviour
{
    public Rigidbody2D rb;
    public Transform groundCheck;
    public LayerMask groundLayer;
    /// <summary>
    /// Static, as PlayerMovement's, so the pause menu can set it through the class.
    /// </summary>
    public static float speed = 7f;
    public float jumpingPower = 16f;
    private float horizontal;
    private bool isFacingRight = true;
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        anim.SetBool("run", horizontal != 0f);

        if (!isFacingRight && horizontal > 0f || isFacingRight && horizontal < 0f)
        {
            Flip();
        }

        rb.velocity = new Vector2(horizontal * speed, rb.velocity.y);
    }

    public void Move(InputAction.CallbackContext context)
    {
        horizontal = context.ReadValue<Vector2>().x;
    }

    public void Jump(InputAction.CallbackContext context)
    {
        if (context.performed && IsGrounded())
        {
            rb.velocity = new Vector2(rb.velocity.x, jumpingPower);
            anim.SetTrigger("jump");
        }

        // Early release halves upward speed for a short hop.
        if (context.canceled && rb.velocity.y > 0f)
        {
            rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y * 0.5f);
        }
    }

    public bool IsGrounded()
    {
        return Physics2D.OverlapCircle(groundCheck.position, 0.2f, groundLayer);
    }

    private void Flip()
    {
        isFacingRight = !isFacingRight;
        transform.Rotate(0f, 180f, 0f);
    }
}
