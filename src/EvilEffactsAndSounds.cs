/*
 * Holds the boss fight's animators, particle systems and audio sources, and exposes small public
 * methods that each play a sound, start an effect or fire an animator trigger. None of these
 * methods is called from this class itself. Update picks a random attack every frame by writing
 * AttackIndex and raising the Attack trigger on the boss animator.
 */
using UnityEngine;

public class EvilEffactsAndSounds : MonoBehaviour
{
    public Animator LandHolderAnim;
    public AudioSource Esound;
    public ParticleSystem effactLand;


    public Animator DrillAnim;

    public Animator WallAnimAttack4;
    public ParticleSystem walldust;

    public Animator DizzyWallAnim;

    public Animator DarkRoomAnim;
    public Animator LavaAnim;
    public Animator BossAnim;
    public ParticleSystem lavaEffact1;
    public ParticleSystem lavaEffact2;
    public ParticleSystem lavaEffact3;
    public ParticleSystem lavaEffact4;
    public ParticleSystem lavaEffact5;
    public ParticleSystem lavaEffact6;

    public AudioSource lazerSound;
    public AudioSource SwordSoundS6;
    public AudioSource SwordSoundS6WPlayer;
    public AudioSource LaserSound;
    public AudioSource WooshSound;
    public AudioSource DrillhSound;
    public AudioSource MonsterFallSound;
    public AudioSource MonsterFlySound;

    // leg atk
    public AudioSource AttackOne;
    public AudioSource FallingRockONE;
    public AudioSource FallingRockTwo;

    //3
    public AudioSource Attack3;

    //4

    public AudioSource wallMovedSound;

    public AudioSource MonsterflyHitGroundSound;

    public Animator NodeAnim;




    // Start is called before the first frame update
    void Start()
    {
        // Start replaces whatever BossAnim was assigned in the inspector with the Animator on this
        // same object, so Update drives that one.
        BossAnim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Random.Range with int arguments excludes the upper bound, so AttackIndex takes one of 0
        // through 7, eight values in all.
        BossAnim.SetInteger("AttackIndex", Random.Range(0,8));
        BossAnim.SetTrigger("Attack");     

    }

    public void HideLand()
    {
        effactLand.Play();
        Esound.Play();

        LandHolderAnim.SetTrigger("HideLand");
    }

    public void AttackDrill()
    {
        DrillAnim.SetTrigger("AttackSword");
    }





    public void  Effct1Lava()
    {
        lavaEffact1.Play();

    }

    public void Effct2Lava()
    {
        lavaEffact2.Play();
    }


    public void Effct3Lava()
    {
        lavaEffact3.Play();
    }

    public void Effct4Lava()
    {
        lavaEffact4.Play();
    }

    public void Effct5Lava()
    {
        lavaEffact5.Play();
    }
    public void Effct6Lava()
    {
        lavaEffact6.Play();
    }


    // legAtk
    public void AttackOneSound()
    {
        AttackOne.Play();
    }
    public void RockOneS()
    {
        FallingRockONE.Play();
    }
    public void RockTwoS()
    {
        FallingRockTwo.Play();
    }

    public void AttackThree()
    {
        Attack3.Play();
    }

    public void WallS()
    {
        wallMovedSound.Play();
    }
    public void AnimAttack4()
    {
        // AnimAttack4 and Shake call the camera shake with the same arguments, 14 and 0.1.
        // CinemachineShake is reached through its static Instance.
        CinemachineShake.Instance.ShakeCamera(14f, 0.1f);
        walldust.Play();
        WallAnimAttack4.SetTrigger("Attack4On");
    }


    public void Dizzy()
    {
        DizzyWallAnim.SetTrigger("movewall");
    }




    // Dark Room
    public void DarkRoomSwitchOn() {

        // Switching the dark room on raises the lava with uperLava. Switching it off sends
        // MoveLava and opens the land holder, the same LandHolderAnim that HideLand hides.
        LavaAnim.SetTrigger("uperLava");
        DarkRoomAnim.SetTrigger("SwitchDarkRoomOn");
        

    }

   

    public void DarkRoomSwitchOff() {
        LavaAnim.SetTrigger("MoveLava");

        LandHolderAnim.SetTrigger("Open");

        DarkRoomAnim.SetTrigger("SwitchDarkRoomOff");
        

    }

    public void Shake()
    {
        CinemachineShake.Instance.ShakeCamera(14f, 0.1f);
    }

    public void SoundLazer()
    {
        lazerSound.Play();
    }
    public void SoundMFall()
    {
        // SoundMFall and Monsterfall both play the same MonsterFallSound source.
        MonsterFallSound.Play();    
    }

    public void SoundSwordHitGround()
    {
        SwordSoundS6.Play();
    }
    
    public void SoundSwordWP()
    {
        SwordSoundS6WPlayer.Play();
    }

    public void SoundLaser()
    {
        LaserSound.Play();
    }
    public void SoundFly()
    {
        WooshSound.Play();
    }

    public void MonsterFly()
    {
        MonsterFlySound.Play();
    }

    public void AnimNode()
    {
        NodeAnim.SetTrigger("MoveDown");
    }
    public void AnimUpNode()
    {
        NodeAnim.SetTrigger("MoveUp");
    }
    public void Monsterfall()
    {
        MonsterFallSound.Play();
    }




}
