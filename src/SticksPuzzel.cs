/*
 * Moves a stick when the player presses the OpenDoor action while standing in a box around
 * doorPos. Update refreshes playerDetected from an overlap box every frame. The action callback
 * then sets the MoveStick bool from it, so pressing outside the box sets it back to false.
 */
using UnityEngine;

public class SticksPuzzel : MonoBehaviour
{

    public Animator StickAnim;

     private PlayerControls controls;
    private bool playerDetected;

    public Transform doorPos;
    public float width;
    public float height;

    public LayerMask whatIsPlayer;

    private void Awake()
    {
        controls = new PlayerControls();

        controls.Gameplay.OpenDoor.performed += ctx => {
            
            StickAnimOne();

        };

    }

    private void Start()
    {
        StickAnim = GetComponent<Animator>();
    }

   private void Update()
    {

       // Uses zero rotation, so the box is axis-aligned and centred on doorPos.
       playerDetected =  Physics2D.OverlapBox(doorPos.position, new Vector2(width, height), 0, whatIsPlayer);
        
    }

    public void StickAnimOne()
   {
     if(playerDetected == true)
     {
        StickAnim.SetBool("MoveStick", true);
     }
        else
        {
            StickAnim.SetBool("MoveStick", false);
        }

     
   }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.blue;
        // Draws the same width × height box used by the overlap test, shown only when the object
        // is selected in the editor.
        Gizmos.DrawWireCube(doorPos.position, new Vector3(width, height, 1));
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
