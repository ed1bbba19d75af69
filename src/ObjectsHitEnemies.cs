using UnityEngine;

/// <summary>
/// Each frame, damages every enemy-layer collider within attackrange of AttackPoint and shakes the
/// camera once per hit.
/// </summary>
public class ObjectsHitEnemies : MonoBehaviour
{   
    public enemy enemy;
    public int attackDamage = 300;
    public float attackrange = 2f;
    public LayerMask enemyLayers;
    public Transform AttackPoint; 
    
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       Collider2D[] hitEnemies =  Physics2D.OverlapCircleAll(AttackPoint.position, attackrange, enemyLayers);
        
       foreach(Collider2D c in hitEnemies){
        Debug.Log("We hit" + c.name);
        // Assumes every collider on enemyLayers carries an enemy component.
        c.GetComponent<enemy>().TakeDamage(attackDamage);

        CinemachineShake.Instance.ShakeCamera(1f, 0.1f);
        
       }
       
    }

   
}
