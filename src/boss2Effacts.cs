/*
 * Effect hooks for a boss. Each parameterless method plays one particle system or sound, shakes
 * the camera, or spawns an enemy prefab at a fixed point. None of them keeps state, so they work
 * in any order. Update watches the linked enemy's health and swaps the old horn sprite for the new
 * horn object once health reaches 1200 or less.
 */
using UnityEngine;

public class boss2Effacts : MonoBehaviour
{

    public enemy enemy; 

    public SpriteRenderer OldHorn;
    public GameObject NewHorn;

    
    public ParticleSystem RightHandEffactA2;
    public ParticleSystem LeftHandEffactA2;
    public ParticleSystem BossDeadEffact;

    public AudioSource HandsHitGround;
    public AudioSource SpikesHitGround;
    public AudioSource BlizzerdSound;
    public AudioSource EarthquakeSound;

    public GameObject LilEnemy;
    public GameObject TopEnemy;

    public Transform TranPoint1;
    public Transform TranPoint2;
    public Transform TranPoint3;
    

   private void createA2RightHand()
   {
        RightHandEffactA2.Play();  
   }

   private void createA2LeftHand()
   {
        LeftHandEffactA2.Play();
   }
    private void CreateHitGround()
   {
        HandsHitGround.Play();
   }

   private void CreateSpikeGrounded()
    {
        SpikesHitGround.Play();
    }

    private void CreateShake()
    {
        // Passes 5 and 0.1 to ShakeCamera on the shared CinemachineShake instance.
        CinemachineShake.Instance.ShakeCamera(5f,0.1f);
    }

    private void CreateBossDeadE()
    {
        BossDeadEffact.Play();
    }

    private void CreateWindA3()
    {
        BlizzerdSound.Play();
    }
     private void CreateWindA3Stop()
    {
        // Stops the blizzard sound that CreateWindA3 started.
        BlizzerdSound.Stop();
    }
    
    private void CreateEarthquakeS()
    {
        EarthquakeSound.Play();
    }

    private void CreateEnemy1()
    {
        // Each call spawns a new copy, so repeated calls add more enemies.
        Instantiate(LilEnemy, TranPoint1.position, TranPoint1.rotation);
    }
    private void CreateEnemy2()
    {
        Instantiate(LilEnemy, TranPoint2.position, TranPoint2.rotation);
    }

     private void CreateEnemy3()
    {
        // Spawns the other prefab, TopEnemy, at the third point.
        Instantiate(TopEnemy, TranPoint3.position, TranPoint3.rotation);
    }

    private void Update()
    {
        // Checked every frame without a latch, so the swap is applied again every frame once
        // health is low, and is not undone if health rises above 1200.
        if(enemy.currentHealth <= 1200)
        {
        OldHorn.enabled = false;
        NewHorn.SetActive(true);
        }
    }
}
