/*
 * Drives the main player: running, jumping, facing, and landing and water effects. A
 * PlayerControls instance built in Awake feeds the run flag and the look-down action. Move and
 * Jump take callback contexts from elsewhere. Each frame, Update reads the ground and water
 * probes, refills air jumps, plays dust and splash effects once per landing or entry, flips facing
 * and writes horizontal velocity. Other scripts tune the player through the preset methods and the
 * static speed.
 */
using System;
using UnityEngine;
using UnityEngine.InputSystem;

public class PlayerMovement : MonoBehaviour
{

    [Header("Scripts")]
    
    public FlyingJump FlyingJump;

    /// <summary>
    /// Air jumps left: Jump spends them, X2JumpPoint triggers add them, and Update resets them to 1
    /// on any grounded or water frame.
    /// </summary>
    public int extraJumps;
    public int extraJumpsValue;
    private float jumpTimeCounter;
    public float jumpTime;
    [Header ("Double jump")]
    public float jumpingPower = 16f;

    [Header("Player tools")]

    //-----------------------------
    public Rigidbody2D rb;
    public Transform groundCheck;
    public Transform groundCheck2;
    public LayerMask groundLayer;
    public LayerMask DesertGroundLayer;
    public LayerMask SolidGroundLayer;
    private float horizontal;
    /// <summary>
    /// Static, so all instances share one value; pickups and the door keypad set it through the
    /// class name.
    /// </summary>
    public static float speed = 7f;
    private Vector2 currentMovement;
    private bool movementPressed;
    private int isRunningHash;
    private PlayerControls controls;


    //----------------------------
    public Transform WaterCheck;
    public LayerMask WaterLayer;

    //----------------------------
    private Animator anim;

    //------------------------------
    //Fliper
    [Header("Player Fliper")]
    private bool isFacingRight = true;

    //-----------------------------
    //Sounds & Effacts 
    [Header("Sounds & Effacts")]
    public AudioSource JumpSound;
    /// <summary>
    /// Set while airborne, so the landing dust and sound play once on the first grounded frame.
    /// </summary>
    private bool spawnDust;
    public ParticleSystem dustEffect;
    public AudioSource PlayerGroundSound;
    public ParticleSystem HurtPEffact;
    public AudioSource SoundWaterSwim;
    public ParticleSystem WaterE;
    private bool spawnWater;

    //Camera Controller
    [Header ("Camera Controller")]
    public LookDown LookDown;

    private void Awake()
    {
        controls = new PlayerControls();

        controls.Gameplay.Move.performed += ctx => {
            currentMovement = ctx.ReadValue<Vector2>();
            // Any nonzero axis counts, so vertical-only input such as (0, 1) sets movementPressed
            // while horizontal stays 0.
            movementPressed = currentMovement.x != 0 || currentMovement.y != 0;
        };
        controls.Gameplay.Move.canceled += ctx => movementPressed = false;
        controls.Gameplay.LookDown.performed += ctx =>
        {

            LookingDown();

        };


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

        // Reset to jumpTime every frame, so the decrement in Jump lasts at most until the next
        // Update.
        jumpTimeCounter = jumpTime;
       //Dobule Jump
        if (IsGrounded() || IsGrounded2() || IsDesertGrounded() || IsSolidGrounded())
        {
            // The refill size is forced to 1 and the decrement below is overwritten at once, so
            // extraJumps is 1 after every grounded frame.
            extraJumpsValue = 1;
            extraJumps--;
    
            extraJumps = extraJumpsValue;
            

        }
        //dust
        
        if(IsGrounded() || IsDesertGrounded() || IsSolidGrounded())
        {
            anim.SetBool("FallingDown", false);
            if (spawnDust == true)
            {
               
                dustEffect.Play();
                PlayerGroundSound.Play();
                spawnDust = false;
            }
            


        }
         else if(!IsGrounded() || !IsDesertGrounded() || !IsSolidGrounded())
        {
            anim.SetBool("FallingDown", true);
            spawnDust = true;
            
        
        }

        if (IsWater())
        {
            extraJumps = extraJumpsValue;
           
        }


        if (IsWater())
        {
            // The splash plays once per water entry and is set again once the water probe stops
            // hitting.
            if (spawnWater == true)
            {
               
                SoundWaterSwim.Play();
                WaterE.Play();
                spawnWater = false;
            } 
            
            
        }
     else if (!IsWater())

        {
          
            spawnWater = true;
            
        }

        // During a cutscene the run animation and facing stay frozen, but the velocity below still
        // uses the last horizontal value.
        if(StartCutScene.isCutsceneOn == false)
        {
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


        // Overwrites horizontal velocity every frame, so sideways forces from other scripts last
        // one frame; for example, horizontal 1 at speed 12 gives an x velocity of 12.
        rb.velocity = new Vector2(horizontal * PlayerMovement.speed, rb.velocity.y);
        



    }

    /// <summary>
    /// A grounded press passes both the ground test and the extraJumps test, so the trigger and
    /// sound fire twice and an air jump is spent; Update restores it while a probe still hits.
    /// </summary>
    public void Jump(InputAction.CallbackContext context)
    {
        // Releasing while rising halves the upward speed for a shorter hop, for example 10 becomes
        // 5.
        if (context.canceled && rb.velocity.y > 0f)
    {
        rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y * 0.5f);
    }

     if (context.performed && (IsGrounded() || IsGrounded2() || IsDesertGrounded() || IsSolidGrounded()))
        {
            rb.velocity = new Vector2(rb.velocity.x, jumpingPower);
            anim.SetTrigger("jump");
            JumpSound.Play();
    }

       if(context.performed && extraJumps > 0)
       {
            rb.velocity = new Vector2(rb.velocity.x, jumpingPower);
            anim.SetTrigger("jump");
            JumpSound.Play();
            extraJumps--;
           
            
       } else if (FlyingJump.IsFlyingOn == true)
        {
            
            extraJumps--;


        }else if (context.performed && (IsGrounded() || IsDesertGrounded() || IsSolidGrounded() || IsGrounded2() && extraJumps == 0))
        {


            rb.velocity = new Vector2(rb.velocity.x, jumpingPower);
            if (jumpTimeCounter > 0)
            {
            rb.velocity = new Vector2(rb.velocity.x, jumpingPower);
            jumpTimeCounter = jumpTimeCounter - Time.deltaTime;
            }
            
        }
    }

    

    

    public bool IsGrounded()
     {

         // An overlap circle of radius 0.2; the Collider2D result converts to true when anything
         // on the layer is hit.
         return Physics2D.OverlapCircle(groundCheck.position, 0.2f, groundLayer);

     }


    public bool IsGrounded2()
     {

         return Physics2D.OverlapCircle(groundCheck2.position, 0.2f, groundLayer);

     }
    public bool IsWater()
    {
 
        return Physics2D.OverlapCircle(WaterCheck.position, 0.2f, WaterLayer);
    }
    

    private void Flip()
    {
        isFacingRight = !isFacingRight;
        transform.Rotate(0f, 180f, 0f);
    }
    public void Move(InputAction.CallbackContext context)
    {
        horizontal = context.ReadValue<Vector2>().x; // same as @readvalue but returns value instead of trigger
        handleMovement();

    }

    void handleMovement()
    {
        if (StartCutScene.isCutsceneOn == false)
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
      

    }

    private void OnEnable()
    {
        controls.Gameplay.Enable();
    }

    private void OnDisable()
    {
        controls.Gameplay.Disable();
    }


        /// <summary>
        /// A heavier, faster preset; AnimSpeedNorml later restores animation speed, mass and
        /// gravity, but not angular drag.
        /// </summary>
        public void AnimSpeed()
    {
        anim.speed = 5;

        rb.gravityScale = 6;

        rb.mass = 3;
        rb.angularDrag = 3;
        

    }


    /// <summary>
    /// Also resets jumpingPower to 16 but leaves speed alone, so callers set speed to 7 themselves.
    /// </summary>
    public void AnimSpeedNorml()
    {
        anim.speed = 1;

        rb.mass = 1;

        rb.gravityScale = 4.3f;

        jumpingPower = 16;
    }

     public void AnimSpeedRun()
    {
        anim.speed = 1.3f;   
    }

    public void PlayerDizz()
    {

        speed = 2;
        rb.gravityScale = 2;
        jumpingPower = 10;

    }





    public void freez()
    {
        anim.speed = 0;
        rb.mass = 5;
        rb.gravityScale = 4.3f;
        jumpingPower = 16f;

    }



    //Look Down
    public void LookingDown()
    {
        LookDown.CamDownLookOn();

        anim.SetTrigger("FaceDown");
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "X2JumpPoint")
        {
            // Each entry adds one air jump, which lasts only until the next grounded or water
            // frame resets the count to 1.
            extraJumps++;

        }

    }

    public bool IsDesertGrounded()
     {

         return Physics2D.OverlapCircle(groundCheck.position, 0.2f, DesertGroundLayer);

     }

     public bool IsSolidGrounded()
     {

         return Physics2D.OverlapCircle(groundCheck.position, 0.2f, SolidGroundLayer);

     }

     public void PlayerDamageEffact()
    {
        HurtPEffact.Play();
    }





}
