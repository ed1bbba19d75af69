/*
 * On Start, finds the object tagged GM and moves this object to its GameMaster's
 * LastCheckPointPos. Switch reloads the active scene by build index, and its own controls are only
 * enabled and disabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class PosPlayer : MonoBehaviour
{
    private GameMaster gm;
    private PlayerControls controls;


    private void Awake()
    {

        controls = new PlayerControls();
    }

    // Start is called before the first frame update
    void Start()
    {

        gm = GameObject.FindGameObjectWithTag("GM").GetComponent<GameMaster>();
        // Start runs again on each scene load, so the saved checkpoint is reapplied after Switch.
        transform.position = gm.LastCheckPointPos;
    }

    void Switch()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    private void OnEnable()
    {
        controls.Gameplay.Enable();
    }

    private void OnDisable()
    {
        controls.Gameplay.Disable();
    }
}
