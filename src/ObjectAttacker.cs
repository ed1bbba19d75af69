/*
 * Each frame, damages every enemy-layer collider near AttackPoint and briefly shakes the camera.
 */
using UnityEngine;

public class ObjectAttacker : MonoBehaviour
{
    public Transform AttackPoint;
    public LayerMask enemyLayers;
    public int attackDamage = 80;
    public float attackrange = 2f;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        foreach (Collider2D c in Physics2D.OverlapCircleAll(AttackPoint.position, attackrange, enemyLayers))
        {

            Debug.Log("We hit" + c.name);


            // Repeats on every frame an enemy overlaps, for 80 damage each time, and each hit
            // collider needs an enemy component.
            c.GetComponent<enemy>().TakeDamage(attackDamage);
            CinemachineShake.Instance.ShakeCamera(1f, 0.1f);
        }
    }


    
}
