/*
 * Hurts the player while they stand in this trigger. Entering turns IsHuRTING on, plays the hurt
 * reaction, shakes the camera and sets the heat overlay's FireOn flag, and leaving clears both.
 * While the flag is on, Update calls Damage every frame, which subtracts enemyDamage from the
 * health controller and tells it to refresh.
 */
using UnityEngine;

public class FireKillsPlayer : MonoBehaviour
{
    [SerializeField] private float enemyDamage;
    [SerializeField] private HealthController healthController;

    private HurtPlayer HurtPlayer;

    public bool IsHuRTING;
    public Animator UIScreenHeat;


    // Start is called before the first frame update
    void Start()
    {
        IsHuRTING = false;
        HurtPlayer = GameObject.FindGameObjectWithTag("Player").GetComponent<HurtPlayer>();
    }

    // Update is called once per frame
    void Update()
    {
        if(IsHuRTING)
        {
            // Damage is applied per frame, not per second: at 60 frames a second and enemyDamage
            // 0.5, one second inside removes 30 health.
            Damage(); 
        }
    }

     void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            IsHuRTING = true;
            HurtPlayer.Hurt();
            HurtPlayer.HurtSound();
            CinemachineShake.Instance.ShakeCamera(3f, 0.1f);

            UIScreenHeat.SetBool("FireOn", true);





        }
    }

    /// <summary>
    /// The player leaving stops the damage.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            UIScreenHeat.SetBool("FireOn", false);
            IsHuRTING = false;
        }
    }

    private void Damage()
    {
        healthController.playerHealth = healthController.playerHealth - enemyDamage;
        healthController.UpdateHealth();
    }

    private void DisDamage()
    {
       
    }


    private void Shaker()
    {
        CinemachineShake.Instance.ShakeCamera(5f, 0.1f);
    }
}
