using UnityEngine;

/// <summary>
/// The first boss's own health, separate from enemy: TakeDamage lowers currentHealth and plays
/// Hurt; at 0 or below the boss plays Death.
/// </summary>
public class BossOne : MonoBehaviour
{
    public int health = 500;
    public int currentHealth;

    public Animator anim;

    void Awake()
    {
        currentHealth = health;
    }

    public void TakeDamage(int damage)
    {
        // Already dead: no more damage, so Death is not replayed.
        if (currentHealth <= 0)
        {
            return;
        }

        currentHealth -= damage;
        anim.SetTrigger("Hurt");

        if (currentHealth <= 0)
        {
            anim.SetTrigger("Death");
        }
    }
}
