using UnityEngine;

public class DrillSpiker : MonoBehaviour
{
    public Drill1 Drill1;
    public Drill2 Drill2;
    public Animator SpikesAnim;
    public Animator PortalAnim;

    public Animator scissorsAnim;
    public Animator LavaAnim;
    bool isDrilling;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Fires once, when either drill timer reaches zero.
        if((Drill2.Timer <=0  ||Drill1.Timer <=0) && !isDrilling)
        {
            isDrilling = true;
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
