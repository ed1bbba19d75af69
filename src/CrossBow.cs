/*
 * Fires bulletPrefab from firePoint with a cooldown whenever the Shot action of the Gameplay map
 * performs. Awake creates the PlayerControls and binds the callback, which must happen before
 * OnEnable enables the map. OnDisable turns the map off, so a disabled crossbow ignores input.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class CrossBow : MonoBehaviour
{
    public float attackRate = 2f;
    private float nextAttackTime = 0f;
    public Transform firePoint;
    private PlayerControls controls;
    public GameObject bulletPrefab;

    public Animator WeaponAttackAnim;
 
   public AudioSource ShootSound;

    // Start is called before the first frame update
    void Start()
    {
        
        WeaponAttackAnim = GetComponent<Animator>();
    }
    private void Awake()
    {
        controls = new PlayerControls();
        controls.Gameplay.Shot.performed += ctx => Shoot();
       
    }
    // Update is called once per frame
    void Update()
    {
    }

    void Shoot()
    {
        if (Time.time >= nextAttackTime)
        {
        
            Instantiate(bulletPrefab, firePoint.position, firePoint.rotation);
            WeaponAttackAnim.SetTrigger("Shoot");
            ShootSound.Play();
            // The cooldown is 3 / attackRate seconds, so the default of 2 gives 1.5 s; presses
            // during the cooldown are dropped, not queued.
            nextAttackTime = Time.time + 3f / attackRate;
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
