using UnityEngine;

/// <summary>
/// The player's melee attack on the Attack action. A press hits every enemy within attackRange of
/// the attack point; a press within comboTime after it is the second, stronger hit.
/// </summary>
public class PlyaerCombat : MonoBehaviour
{
    public Transform attackPoint;
    public LayerMask enemyLayers;
    public float attackRange = 0.5f;
    // Power-ups set both damages and put them back to 40 and 70.
    public int attackDamage = 40;
    public int attac2kDamage = 70;
    public float comboTime = 0.5f;

    // Each is true for the one frame after its hit, so FireAttackAudio plays one sound per hit.
    public bool Attack1;
    public bool AttackTwo;

    private float comboEndTime;
    private PlayerControls controls;

    private void Awake()
    {
        controls = new PlayerControls();
        controls.Gameplay.Attack.performed += ctx => Attack();
    }

    void LateUpdate()
    {
        // After every Update of the frame has seen them.
        Attack1 = false;
        AttackTwo = false;
    }

    void Attack()
    {
        if (Time.time < comboEndTime)
        {
            HitEnemies(attac2kDamage);
            AttackTwo = true;
            // The combo is over; the next press starts again with the first hit.
            comboEndTime = 0f;
        }
        else
        {
            HitEnemies(attackDamage);
            Attack1 = true;
            comboEndTime = Time.time + comboTime;
        }
    }

    void HitEnemies(int damage)
    {
        // Each collider on the enemy layers needs an enemy component.
        foreach (Collider2D c in Physics2D.OverlapCircleAll(attackPoint.position, attackRange, enemyLayers))
        {
            c.GetComponent<enemy>().TakeDamage(damage);
        }
    }

    void OnEnable()
    {
        controls.Gameplay.Enable();
    }
    void OnDisable()
    {
        controls.Gameplay.Disable();
    }
}
