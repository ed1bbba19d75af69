using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;



/// <summary>
/// Pause menu opened through the input system. Handles the options submenu, the menu return that
/// stores the level, and restart.
/// </summary>
public class PauseMenu : MonoBehaviour
{
    //Referance to InputSystem's PlayerControls Class
    PlayerControls controls;

    //Used to communicate current pause state in other sources. 
    public bool GameIsPaused;
    
    //Variable for PauseMenu UI
    public GameObject pauseMenuUI;

    //to play BGS
    AudioSource audioSrc;

    //Int for currentScene
    int currentSceneIndex;

    //Game Object for OptionsMenu
    public GameObject OptionsMenu;

    //Puse Menu first Button.
    public GameObject puseFirstButton;

    //Option Menu first Button.
    public GameObject optionFirstButton;

    //option menu first Button if Closed.
    public GameObject optionClosedButtton;

    //Player-Combat Script
    public GameObject playerCombat;

    //Reference to PlayerMovement script
    PlayerMovement PlayerMovement;
    PlayerMovemonetWithoutx2j PlayerMovemonetWithoutx2j;
    // Awake
    private void Awake()
    {
        //Hidde Cursor
        Cursor.visible = false;

        //Hiding mouse
        Cursor.lockState = CursorLockMode.Locked;

        //New controls
        controls = new PlayerControls();

        //Enable pausing
        controls.UI.PauseMenu.performed += ctx => Pause();

        //Access PlayerMovement script
        PlayerMovement = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMovement>();
    }

    // Update is called once per frame
    void Update()
    {
        // The AudioSource is fetched every frame. It must be in place before Pause or Resume reads
        // it.
        audioSrc = GetComponent<AudioSource>();
    }

    //resume from Pause
    public void Resume()
    {
        playerCombat.GetComponent<PlyaerCombat>().enabled = true;
       
        //Hidde Cursor
        Cursor.visible = false;


        //Hiding mouse
        Cursor.lockState = CursorLockMode.Locked;

        //Diable Pause Menu
        pauseMenuUI.SetActive(false);

        // New time scale to resume game
        Time.timeScale = 1f;

        // Instance field, separate from HealthController's static GameIsPaused.
        GameIsPaused = false;

        //Resume Background sound 
        if (!audioSrc.isPlaying)
        {
            audioSrc.Play();
        }

        

    }


    //Method to pause the game and show the pause menu.
    void Pause()
    {
         // Combat is disabled so attack input does nothing while paused.
         playerCombat.GetComponent<PlyaerCombat>().enabled = false;
        //Show Cursor
        Cursor.lockState = CursorLockMode.None;

        Cursor.visible = true;

        //Enable Pause Menu.
        pauseMenuUI.SetActive(true);

        //Stop function time - stop game
        Time.timeScale = 0f;

        //Set bool to true
        GameIsPaused = true;

        //Start Background sound 
        if (!audioSrc.isPlaying)
        {
            audioSrc.Play();
        }

        //setting the current selected button and highligh
        EventSystem.current.SetSelectedGameObject(null);
        // Clearing the selection first makes the event system highlight the first button for
        // gamepad navigation.
        EventSystem.current.SetSelectedGameObject(puseFirstButton);

    }

 

    //Method to reuturn to main menu.
    public void LoadMenu()
    {
        //Unpause game time
        Time.timeScale = 1f;

        //Load Menu
        SceneManager.LoadScene("Menu");
        // LoadScene takes effect at the end of the frame, so GetActiveScene below still returns
        // the level being left.
        if (!audioSrc.isPlaying)
        {
            audioSrc.Play();
        }

        // store the level name userd to make inviry button wworking - the inviry button do not uplooad pause screen bit updated values
        //get active scenes build index 
        currentSceneIndex = SceneManager.GetActiveScene().buildIndex;

        //store the save level number to player prefs 
        PlayerPrefs.SetInt("SavedScene", currentSceneIndex);
    }
   
    //Load Options Menu.
    public void Options()
    {
        Debug.Log("Options....");
        //Turn On Options
        OptionsMenu.SetActive(true);

        //setting the current selected button and highligh
        EventSystem.current.SetSelectedGameObject(null);
        // Moves gamepad focus into the options menu.
        EventSystem.current.SetSelectedGameObject(optionFirstButton);

    }

    //Quit Game.
    public void QuitGame()
    {
        Debug.Log("Qutting game....");
        // Has no effect in the editor; it only quits a built player.
        Application.Quit();
    }

    //Back option button
    public void BackFromO()
    {
        Debug.Log("Back");

        //Turn on Pause Menu
        pauseMenuUI.SetActive(true);

        //setting the current selected button and highligh
        EventSystem.current.SetSelectedGameObject(null);
        // Returns gamepad focus to the pause menu's first button.
        EventSystem.current.SetSelectedGameObject(puseFirstButton);
    }

    //Restart the game to last checkpoint playerhealth
    public void RestartCheckpoint()
    {
        //Load last build.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

        //Unpause Time
        Time.timeScale = 1f;

        //Hide Cursor
        Cursor.visible = false;

        //Lock Cursor
        Cursor.lockState = CursorLockMode.Locked;

        //Bool for Pausemenu
        GameIsPaused = false;

        // Runs after the LoadScene request but before the reload happens, so these are the current
        // scene's objects.
        PlayerMovement.speed = 6f;
        PlayerMovemonetWithoutx2j.speed = 6f;

    }


    private void OnEnable()
    {
        // The pause action is only listened to while this component is enabled.
        controls.UI.Enable();
    }

    private void OnDisable()
    {
        controls.UI.Disable();
    }
}
