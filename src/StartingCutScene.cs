/*
 * When the player enters, swaps the old player and camera for a new player and camera and starts
 * the cutscene animation. FirstSoundWorm plays the worm's first-look sound.
 */
using UnityEngine;

public class StartingCutScene : MonoBehaviour
{
    public GameObject PlayerOld;
    public GameObject Camera;
    public Animator CutSceneAnim;
    public GameObject NewPlayer;
    public GameObject NewCamera;
    public AudioSource WormFirstLookSound;

    private void OnTriggerEnter2D(Collider2D collision)
    {
       
        if(collision.tag == "Player") {
            NewPlayer.SetActive(true);
            CutSceneAnim.SetTrigger("Start");
            PlayerOld.SetActive(false);
            Camera.SetActive(false);
            NewCamera.SetActive(true);
            // Expects NewPlayer to carry a BoxCollider2D, because GetComponent returns null when
            // there is none.
            NewPlayer.GetComponent<BoxCollider2D>().enabled = true;
        }

    }

    public void FirstSoundWorm() {

        WormFirstLookSound.Play();
    }
}
