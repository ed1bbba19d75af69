using UnityEngine;

/// <summary>
/// Glide skill: while enabled, holding Jump while falling slows the fall to glideFallSpeed.
/// Starts disabled; GliderSkill enables it.
/// </summary>
public class FlyingJump : MonoBehaviour
{
    public Rigidbody2D rb;
    public float glideFallSpeed = 2f;
    public bool IsFlyingOn;
    private bool jumpHeld;
    private PlayerControls controls;

    private void Awake()
    {
        controls = new PlayerControls();
        controls.Gameplay.Jump.performed += ctx => jumpHeld = true;
        controls.Gameplay.Jump.canceled += ctx => jumpHeld = false;
    }

    void FixedUpdate()
    {
        // Falling means in the air; on the ground or rising there is nothing to glide.
        IsFlyingOn = jumpHeld && rb.velocity.y < 0f;
        if (IsFlyingOn)
        {
            rb.velocity = new Vector2(rb.velocity.x, Mathf.Max(rb.velocity.y, -glideFallSpeed));
        }
    }

    void OnEnable()
    {
        controls.Gameplay.Enable();
    }
    void OnDisable()
    {
        controls.Gameplay.Disable();
        // A release while disabled is not heard, so start again from not held.
        jumpHeld = false;
        IsFlyingOn = false;
    }
}
