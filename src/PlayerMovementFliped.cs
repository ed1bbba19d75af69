/*
 * A simpler player controller that faces by scale. Move stores horizontal input from a callback,
 * and FixedUpdate turns it into velocity each physics step. Jump sets or halves vertical speed. A
 * PlayerControls instance feeds only the run animation flag, and facing flips by negating the x
 * scale.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class PlayerMovementFliped : MonoBehaviour
{

    //-----------------------------
    public Rigidbody2D rb;
    public Transform groundCheck;
    public LayerMask groundLayer;
    private float horizontal;
    public float speed = 8f;
    public float jumpingPower = 16f;
    /// <summary>
    /// Starts false, so the first rightward input (horizontal &gt; 0) flips the object.
    /// </summary>
    private bool isFacingRight;

    
    //----------------------------
    private Animator anim;
    private Vector2 currentMovement;
    private bool movementPressed;
    private int isRunningHash;

    private PlayerControls controls;

    private void Awake()
    {
        controls = new PlayerControls();

        controls.Gameplay.Move.performed += ctx => {
            currentMovement = ctx.ReadValue<Vector2>();
            movementPressed = currentMovement.x != 0 || currentMovement.y != 0;
        };
        controls.Gameplay.Move.canceled += ctx => movementPressed = false;
    }

    // Start is called before the first frame update
    void Start()
    {
       //anim
       isRunningHash = Animator.StringToHash("run");
        anim = GetComponent<Animator>();

        
        
    }

    // Update is called once per frame
    void Update()
    {
        // Also called from Move, so the run flag updates both on input callbacks and every frame.
        handleMovement();
       
       
        if (!isFacingRight && horizontal > 0f)
        {
            Flip();
        }
        else if (isFacingRight && horizontal < 0f)
        {
            Flip();
        }
        


    }
      
  

    private void FixedUpdate()
    {
         // Applied once per physics step; for example, horizontal −1 at speed 8 gives an x
         // velocity of −8 and keeps the vertical speed.
         rb.velocity = new Vector2(horizontal * speed, rb.velocity.y);
    }

    public void Jump(InputAction.CallbackContext context)
    {

        // Only grounded presses jump; this controller has no air jumps.
        if(context.performed && IsGrounded())
       {
            rb.velocity = new Vector2(rb.velocity.x, jumpingPower);
            anim.SetTrigger("jump");
       }


        // Releasing while rising halves the upward speed, for example 12 becomes 6, which gives a
        // shorter jump.
        if (context.canceled && rb.velocity.y > 0f)
    {
        rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y * 0.5f);
    }
    }
    private bool IsGrounded()
     {

         return Physics2D.OverlapCircle(groundCheck.position, 0.2f, groundLayer);

     }
    

    private void Flip()
    {
        isFacingRight = !isFacingRight;
        Vector3 localScale = transform.localScale;
        // Negating the x scale mirrors the sprite and its children; a scale of 1 becomes −1 and
        // then back again.
        localScale.x *= -1f;
        transform.localScale = localScale;
    }
    public void Move(InputAction.CallbackContext context)
    {
        horizontal = context.ReadValue<Vector2>().x; // same as @readvalue but returns value instead of trigger
        handleMovement();

    }

    

    void handleMovement()
    {
        bool isRunning = anim.GetBool(isRunningHash);


        if (movementPressed && !isRunning)
        {
            anim.SetBool(isRunningHash, true);
        }
        if (!movementPressed && isRunning)
        {
            anim.SetBool(isRunningHash, false);
        }
        

    }

    private void OnEnable()
    {
        controls.Gameplay.Enable();
    }

    private void OnDisable()
    {
        controls.Gameplay.Disable();
    }

    
    
}
