/*
 * Runs the end cutscene as a timed sequence. Start frees the cursor and queues three steps, and
 * SkipCinematic fades the video and queues the same three steps on shorter delays. TurnOff starts
 * the cinema animation, relocks the cursor and swaps the panel for the scene. TrunOngameObjects
 * replaces the cutscene player and boss with the playable ones and turns on the camera, and
 * TurnRookOn enables Rook last.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndCinematic : MonoBehaviour
{

    public GameObject Panl;
    public GameObject Scene;
    public Animator CinemaAnim;

    public GameObject Player;
    public GameObject CPlayer;


    public GameObject BossObject;
    public GameObject CBossObject;


    public  GameObject Camera;
    public  GameObject Rook;

    public GameObject button;

    public Animator VideFade;


    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;

        // Queued once, so each action runs at 44, 50 and 54.25 seconds.
        Invoke("TurnOff", 44);

        Invoke("TrunOngameObjects", 50); 

        Invoke("TurnRookOn", 54.25f);
    }

    public void SkipCinematic()
    {
      
        VideFade.SetTrigger("FadeIn");
        // Skipping keeps the same gaps as Start, 6 and then 4.25 seconds, but the first step lands
        // 2 seconds out.
        Invoke("TurnOff",2);

        Invoke("TrunOngameObjects",8 );

        Invoke("TurnRookOn", 12.25f);

        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;

        button.SetActive(false);




    }


    public void TurnOff()
    {
        CinemaAnim.SetTrigger("OnCinema");

        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        button.SetActive(false);
        Panl.SetActive(false);
        Scene.SetActive(true);
    }

    public void TrunOngameObjects()
    {
        Player.SetActive(true);

        Camera.SetActive(true);
        CPlayer.SetActive(false);

        BossObject.SetActive(true);

        CBossObject.SetActive(false);
    }

    public void TurnRookOn()
    {
        Rook.SetActive(true);
    }
}
