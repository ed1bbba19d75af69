using UnityEngine;

/// <summary>
/// Spawns a projectile from firePoint on a fixed timer.
/// </summary>
public class EggThrower : MonoBehaviour
{
    public float attackRate = 2f;
    private float nextAttackTime;
    public Transform firePoint;
    public GameObject bulletPrefab;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time >= nextAttackTime)
        {

            Instantiate(bulletPrefab, firePoint.position, firePoint.rotation);
            // The interval is 3 / attackRate seconds, so the default of 2 gives 1.5 seconds
            // between throws.
            nextAttackTime = Time.time + 3f / attackRate;
        }
    }
}
