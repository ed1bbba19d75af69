/*
 * A grapple point the player can hook while inside a detection box of width by height centred on
 * playerPos. Each node holds its own PlayerControls. Pressing Grapp selects this node on the
 * player's GrapplingGun and plays the rope sounds if the player is in the box. Releasing it makes
 * every enabled node stop its sounds, hide PointRope and clear the gun's selection, whether or not
 * it was the one in range. Update shows PointRope only while the player is inside the box.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class node : MonoBehaviour
{
    public AudioSource ReleaseGrapSound;
    public AudioSource PullGrapSound;
    public GameObject player;

    PlayerControls controls;
    public GrapplingGun playerScript;

    AudioSource AudioSourceS;
    private node Node;
    public GameObject PointRope;
     
   public Transform playerPos;
   public float width;
   public float height;
   public bool playerDetected;
   public LayerMask whatIsPlayer;


    void Awake()
    {
        controls = new PlayerControls();
        controls.Gameplay.Grapp.performed += ctx => Grappler();
        controls.Gameplay.Grapp.canceled += ctx => GrapplerOff();
    }
    void Start()
    {
        

        AudioSourceS = GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player");
        Node = null;
        // Start finds the Player-tagged object and overwrites any player and playerScript set in
        // the Inspector.
        playerScript = player.GetComponent<GrapplingGun>();

    }
    void Update()
    { 

        
         // A box of width 2 and height 1 spans 1 unit to each side of playerPos and 0.5 above and
         // below, with no rotation.
         playerDetected = Physics2D.OverlapBox(playerPos.position, new Vector2(width, height), 0, whatIsPlayer);

        if (playerDetected)
        {
            PointRope.SetActive(true);
        }
        else if (!playerDetected)
        {
            PointRope.SetActive(false);
        }

       
        
        

    }
 
    public void Grappler()
    {
        // The box is checked again at the moment of the press rather than reusing the last Update
        // result.
        playerDetected = Physics2D.OverlapBox(playerPos.position, new Vector2(width, height), 0, whatIsPlayer);
        if (playerDetected)
        {
            HookRandomSound();
            Node = this;
            playerScript.SelectNode(Node);
            ReleaseGrapSound.Play();
            PullGrapSound.Play();
        }
       

    }

    public void GrapplerOff()
    {
        
        ReleaseGrapSound.Stop();
        PullGrapSound.Stop();
        PointRope.SetActive(false);
        Node = null;
        playerScript.DeselectedNode();

    }
    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.blue;
        Gizmos.DrawWireCube(playerPos.position, new Vector3(width, height, 1));
    }
    void OnEnable()
    {
        controls.Gameplay.Enable();
    }
    void OnDisable()
    {
        controls.Gameplay.Disable();
    }    
    public void HookRandomSound()
    {
        PullGrapSound.Play();
        ReleaseGrapSound.Play();
    }
}
