/*
 * Runs a boss encounter's music and animation. Intro music starts first. The first Player-tagged
 * entry switches to fight music, fires the StartBoss trigger and shows the health bar. From then
 * on, every frame requests an attack with a random index. Fight music stops once the linked enemy
 * reports death.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossStarter : MonoBehaviour
{
    //The Slider
    public GameObject Healthbar;

    public Animator BossIntro;

    public AudioSource IntroMusic;
    public AudioSource FightMusic;
    public AudioSource EndMusic;

    public bool IsOn = false;

   public enemy enemy; 

    void Start()
    {
        IsOn = false;
        IntroMusic.Play();
        BossIntro = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
       if (enemy.IsDead)
       {
        FightMusic.Stop();
       }

        if(IsOn == true)
        {
            // Random.Range with integers excludes the maximum, so the index is 0 to 4.
            BossIntro.SetInteger("AttackIndex", Random.Range(0, 5));

            BossIntro.SetTrigger("Attack");
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player" && !IsOn)
        {
            IntroMusic.Stop();
            BossIntro.SetTrigger("StartBoss");
            FightMusic.Play();
            Healthbar.SetActive(true); 
            IsOn = true;
        }

    }

    public void CreateEndMusic()
    {
        EndMusic.Play();
        
    }
}
