/*
 * Spawns the prefab at the fire point and plays a sound on a fixed timer, with no input needed.
 */
using UnityEngine;

public class BallShoter : MonoBehaviour
{

    private float nextAttackTime = 0f;
    public float attackRate = 20;
    public Transform firePointUp;
    public GameObject bulletUpPrefab;
    public AudioSource ShootpSound;
   

    
    
    void Start()
    {
        
        
    }

    void Update()
    {
        if (Time.time >= nextAttackTime)
        {
           
            Instantiate(bulletUpPrefab, firePointUp.position, firePointUp.rotation);
            ShootpSound.Play();
            // The interval is 3 / attackRate seconds; the default 20 gives 0.15 s.
            nextAttackTime = Time.time + 3 / attackRate;
        }
        
    
    }
}
