/*
 * Upward counterpart of CrossBow: the ShotUp action fires bulletUpPrefab from firePointUp, sets
 * the ShootUp trigger and plays ShootpSound. It keeps its own PlayerControls and nextAttackTime,
 * so its cooldown runs separately from CrossBow's.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class CrossBowUp : MonoBehaviour
{
    public float attackRate = 2f;
    private float nextAttackTime = 0f;
    public Transform firePointUp;
    private PlayerControls controls;
    public GameObject bulletUpPrefab;

  
    public Animator WeaponAttackAnim;
 
   public AudioSource ShootpSound;

    // Start is called before the first frame update
    void Start()
    {
        
        // Replaces any Animator set in the Inspector with the one on this object.
        WeaponAttackAnim = GetComponent<Animator>();
    }
    private void Awake()
    {
        controls = new PlayerControls();
        controls.Gameplay.ShotUp.performed += ctx => ShootUp();
       
    }
    // Update is called once per frame
    void Update()
    {
       
    }

    void ShootUp()
    {
        if (Time.time >= nextAttackTime)
        {
        
            Instantiate(bulletUpPrefab, firePointUp.position, firePointUp.rotation);
            WeaponAttackAnim.SetTrigger("ShootUp");
            ShootpSound.Play();
            // Uses the same 3 / attackRate cooldown, so an attackRate of 4 gives 0.75 s.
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
