/*
 * Public entry points that each fire one animator trigger or play one hit particle effect. The box
 * trigger name ends in a space, so the Animator parameter has to carry that space too.
 */
using UnityEngine;

public class LandAttackCaller : MonoBehaviour
{
    public Animator BoxAnim;
    public Animator BirdsAnim;
    public Animator DizzAnim;

    public ParticleSystem HitEffact;
    public ParticleSystem HitEffactLand;

    public void OnAnimBox() 
    {
        BoxAnim.SetTrigger("OnAttack ");
    }


    public void OnAnimBird()
    {
        BirdsAnim.SetTrigger("OnAttack3");
    }

    public void OnDizzAnim()
    {
        DizzAnim.SetTrigger("OnAttack4");
    }

    public void OnHitEffact()
    {
        HitEffact.Play();
    }

    public void OnHitLandEffact()
    {
        HitEffactLand.Play();
    }

}
