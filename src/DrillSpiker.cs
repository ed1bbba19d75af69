using UnityEngine;

public class DrillSpiker : MonoBehaviour
{
    public Drill1 Drill1;
    public Drill2 Drill2;
    public Animator SpikesAnim;
    public Animator PortalAnim;

    public Animator scissorsAnim;
    public Animator LavaAnim;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Fires once either drill timer reaches zero, and keeps firing every frame after that.
        if(Drill2.Timer <=0  ||Drill1.Timer <=0 )
        {
            SpikesAnim.SetTrigger("AttackDrilling");

            

        }
    }

    /// <summary>
    /// Animation event hooks for the portal, scissors and lava.
    /// </summary>
    public void PortalAnimOn()
    {
        PortalAnim.SetTrigger("PortalOn");
    }

    public void creatscissorsAnim()
    {
        scissorsAnim.SetTrigger("AttackSword");
    }

    public void MoveAnimLava()
    {
        LavaAnim.SetTrigger("MoveLava");
    }


}
