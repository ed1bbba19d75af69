using UnityEngine;

public class TranOneBehaviour : StateMachineBehaviour
{
    // OnStateUpdate is called before OnStateUpdate is called on any state inside this state machine
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Checked on every update of this state, so an attack requested at any point while it
        // plays switches to "attack2".
        if (CombatManger.instance.isAttacking)
        {
            CombatManger.instance.myAnim.Play("attack2");
        }
    }

    // OnStateExit is called before OnStateExit is called on any state inside this state machine
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

        // Clears the request on leaving, so the next chain needs a fresh attack.
        CombatManger.instance.isAttacking = false;

    }
}
