using UnityEngine;

public class NpcDetavtedDoor : MonoBehaviour
{
    public Animator NpcAnim;
    public JailDoor KeyDoor;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Sets the RunAway trigger every frame while the door stays open.
        if (KeyDoor.IsOpen == true)
        {
            NpcAnim.SetTrigger("RunAway");



        }
    }
}
