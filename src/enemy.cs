using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health of an enemy or boss: TakeDamage lowers currentHealth and plays Hurt; at 0 or below the
/// enemy is dead and plays Death. A health slider, when set, holds currentHealth.
/// </summary>
public class enemy : MonoBehaviour
{
    public int health = 100;
    public int currentHealth;
    public bool IsDead;

    public Animator anim;
    public Slider healthSlider;

    void Awake()
    {
        currentHealth = health;
        IsDead = false;
        if (healthSlider != null)
        {
            healthSlider.maxValue = health;
            healthSlider.value = currentHealth;
        }
    }

    public void TakeDamage(int damage)
    {
        // A dead enemy takes no more damage, so the death animation plays once.
        if (IsDead)
        {
            return;
        }

        currentHealth -= damage;
        if (healthSlider != null)
        {
            healthSlider.value = currentHealth;
        }
        anim.SetTrigger("Hurt");

        if (currentHealth <= 0)
        {
            IsDead = true;
            anim.SetTrigger("Death");
        }
    }
}
