using UnityEngine;

/// <summary>
/// The player's hurt and death animations and sounds.
/// </summary>
public class HurtPlayer : MonoBehaviour
{
    public AudioSource HurtS;
    public AudioSource DeathS;
    private Animator anim;

    void Awake()
    {
        // Awake, since HealthController may call Dead from its Start.
        anim = GetComponent<Animator>();
    }

    public void Hurt()
    {
        anim.SetTrigger("Hurt");
    }

    public void Dead()
    {
        anim.SetTrigger("Dead");
    }

    public void HurtSound()
    {
        HurtS.Play();
    }

    public void DeathSound()
    {
        DeathS.Play();
    }
}
