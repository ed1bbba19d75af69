/*
 * Runs the three-part jelly boss. At start it begins the loop music and stops the intro. In every
 * frame where all three enemies have zero health or less, it swaps the active camera and sets the
 * boss "Death" trigger. DeadE, ShakeD and MusicEnd play the death particles, shake the camera and
 * hand the music over to its outro.
 */
using UnityEngine;

public class BossControllerJellies : MonoBehaviour
{
    public enemy enemyOne, enemyTwo, enemyThree;
    public GameObject CameraObjec1;
    public GameObject CameraObjec2;
    public ParticleSystem DeathE;
    public Animator BossAnim;
    public MusicControllerBoss4Th BossMusicController;

    private void Start()
    {
        BossMusicController.CreateLoop();
        BossMusicController.StopIntro();
    }
    private void Update()
    {
        if(enemyOne.currentHealth <= 0 & enemyTwo.currentHealth <= 0 & enemyThree.currentHealth <= 0) {

            CameraObjec1.SetActive(false);
            CameraObjec2.SetActive(true);
            BossAnim.SetTrigger("Death");
        }
    }

    public void DeadE() {

        DeathE.Play();
    }
    public void ShakeD() {

        CinemachineShake.Instance.ShakeCamera(7f, 0.3f);
    }

    public void MusicEnd() {
        BossMusicController.CreatOutro();
        BossMusicController.StopLoop();
    }
}
