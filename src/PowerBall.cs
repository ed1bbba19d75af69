/*
 * A pickup that powers the player up for ten seconds. On entering, it sets PowerOn, plays the
 * heartbeat, raises the player's two attack damages to 120 and 210, shows the player fireball, and
 * recolours and rescales every listed particle system. RturnD, invoked ten seconds later, clears
 * PowerOn, sets the damages to 40 and 70, hides the fireball and applies the old gradient and old
 * size multipliers.
 */
using UnityEngine;

public class PowerBall : MonoBehaviour
{
    public PlayerMovement player;
    public PlyaerCombat PlyaerCombat;
    public Animator UIanim;
    public GameObject FireballPlayer;
    public ParticleSystem[] particleSystems;
    public Gradient particleGradient;

    public Gradient OldparticleGradient;

    public float[] particleSizeMultipliers;
    public float[] OldparticleSizeMultipliers;

    public AudioSource HeartBeatS;

    public bool PowerOn;



    // Start is called before the first frame update
    void Start()
    {
        PowerOn = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            PowerOn = true;
            HeartBeatS.Play();
            UIanim.SetTrigger("PowerBallOn");
            PlyaerCombat.attackDamage = 120;
            PlyaerCombat.attac2kDamage = 210;
            Invoke("RturnD", 10);

            FireballPlayer.SetActive(true);


            foreach (ParticleSystem particleSystem in particleSystems)
            {
                var colorOverLifetime = particleSystem.colorOverLifetime;
                colorOverLifetime.color = particleGradient;
            }
            // particleSizeMultipliers is read by each particle system's index, so it needs at
            // least as many entries as particleSystems. The size is multiplied, not set: a start
            // size multiplier of 1 with a multiplier of 2 becomes 2.
            for (int i = 0; i < particleSystems.Length; i++)
            {
                var main = particleSystems[i].main;
                main.startSizeMultiplier *= particleSizeMultipliers[i];
            }
        }
    }

    public void RturnD()
    {
        PowerOn = false;
        UIanim.SetTrigger("PowerBallOff");
        PlyaerCombat.attackDamage = 40;
        PlyaerCombat.attac2kDamage = 70;
        FireballPlayer.SetActive(false);

        foreach (ParticleSystem particleSystem in particleSystems)
        {
            var colorOverLifetime = particleSystem.colorOverLifetime;
            colorOverLifetime.color = OldparticleGradient;
        }
        for (int i = 0; i < particleSystems.Length; i++)
        {
            var main = particleSystems[i].main;
            main.startSizeMultiplier *= OldparticleSizeMultipliers[i];
        }

    }
}
