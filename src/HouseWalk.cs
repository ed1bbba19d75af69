/*
 * Drives horizontal walking and the run animation. The Move callbacks bound in Awake only set
 * movementPressed, which handleMovement turns into the "run" animator bool. The horizontal value
 * that moves and flips the body comes only from the public Move method, which nothing in this
 * class subscribes. Each Update flips the facing when the input sign opposes it and then sets the
 * x velocity.
 */
using UnityEngine;
using UnityEngine.InputSystem;


public class HouseWalk : MonoBehaviour
{
    [Header("Player tools")]
    public Rigidbody2D rb;
    public Transform groundCheck;
    public LayerMask groundLayer;

    [Header("Player Fliper")]
    private bool isFacingRight = true;

     /// <summary>
     /// Static, so every HouseWalk shares one speed.
     /// </summary>
     public static float speed = 4f;
    private float horizontal;

   
    Vector2 currentMovement;
    private bool movementPressed;
    int isRunningHash;
    private PlayerControls controls;
    
    Animator anim;


     void Awake()
    {
       controls = new PlayerControls();
 
        controls.Gameplay.Move.performed += ctx =>
       {
           currentMovement = ctx.ReadValue<Vector2>();
           // Any nonzero axis counts, so pressing only up still starts the run animation.
           movementPressed = currentMovement.x != 0f || currentMovement.y != 0f;
       };
        controls.Gameplay.Move.canceled += ctx => movementPressed = false;
    }
  
   
    void Start()
    {
      isRunningHash = Animator.StringToHash("run");
      anim = GetComponent<Animator>();
      
    }
    void Update()
    {
       handleMovement();
        if(!isFacingRight && horizontal > 0f)
        {
            Flip();
        }
        else if (isFacingRight && horizontal < 0f)
         {
             Flip();
        }
       
           // A horizontal input of 1 at speed 4 gives 4 units/s; the y velocity is kept, so
           // gravity still acts.
           rb.velocity = new Vector2(horizontal * speed, rb.velocity.y);
   
      

    }
    public bool IsGrounded()
    {
        return Physics2D.OverlapCircle(groundCheck.position, 0.2f, groundLayer);
    }

    void Flip()
    {
        isFacingRight = !isFacingRight;
        transform.Rotate(0f, 180f, 0f);
    }
    public void Move(InputAction.CallbackContext context)
    {
        horizontal  = context.ReadValue<Vector2>().x;
        handleMovement();     
    }

    void handleMovement()
    {
        // During a cutscene the run bool is left as it was.
        if(!StartCutScene.isCutsceneOn)
       {
        bool isRunning = anim.GetBool(isRunningHash);

        if (movementPressed && !isRunning)
        {
            anim.SetBool(isRunningHash, true);
        }

        if (!movementPressed & isRunning)
        {
            anim.SetBool(isRunningHash,false);
            }
       }
    }

         void OnEnable()
    {
        controls.Gameplay.Enable();
    }
    void OnDisable()
    {
        controls.Gameplay.Disable();
    }
}
