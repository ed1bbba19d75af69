using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Owns player health, its text and slider, the death sequence, the death screen and health
/// save/load.
/// </summary>
public class HealthController : MonoBehaviour
{

    [Header("Player Scripts")]
    public GameObject PlayerCombat, PlayerCrossBow;
    PlayerControls controls;
    
    public GameObject ResumGame;
    /// <summary>
    /// Drives both the text and the slider; Update pins it to the 0 to 100 range.
    /// </summary>
    public float playerHealth = 100;
    public bool IsDeathScreenOn;
    // Set by the first call of UpdateHealth at zero health, so the death sequence runs once.
    bool isDead;
    GameMaster gm;
    //to play BGS
    AudioSource audioSrc;
    public static bool GameIsPaused = false;
    public GameObject DeathScreenUI;
    //Reference to PlayerMovement script
    PlayerMovement PlayerMovement;
    HurtPlayer HurtPlayer;
    SliderTrans SliderTrans;

    //current health variable to display on screen 
    [SerializeField] Text healthText;

    //heath bar to destroy if player dies
    public Slider healthBar;

    private void Awake()
    {
        controls = new PlayerControls();
        

    }



    // Start is called before the first frame update
    void Start()
    {
        gm = GameObject.FindGameObjectWithTag("GM").GetComponent<GameMaster>();
        // Spawns at the checkpoint position kept by the object tagged GM.
        transform.position = gm.LastCheckPointPos;

        //Access PlayerMovement script
        HurtPlayer = GameObject.FindGameObjectWithTag("Player").GetComponent<HurtPlayer>();
        PlayerMovement = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMovement>();
        SliderTrans = GameObject.FindGameObjectWithTag("Player").GetComponent<SliderTrans>();

        //updet the UI text 
        UpdateHealth();

        //to play BGS
        audioSrc = GetComponent<AudioSource>();

        //flase value when the game is started 
        IsDeathScreenOn = false;
    }

    //methode that update the health veriable 
    public void UpdateHealth()
    {
        //convert the float to string
        healthText.text = playerHealth.ToString("0");

        //assign player heath to the slider vlaue 
        healthBar.value = playerHealth;

        //when heath is 0 or less destroy the player and move to the next scene with coorutin
        if (playerHealth <= 0 && !isDead)
        {
            isDead = true;

            // Translate uses local space by default, so this nudges the player one unit along its
            // own left.
            transform.Translate(Vector2.left);

            //Play Dead animation
            HurtPlayer.Dead();

            //play dead fx sound
            HurtPlayer.DeathSound();

            //Disable PlayerCombat script
            PlayerCombat.GetComponent<PlyaerCombat>().enabled = false;
            //Disable CrossBow script
            PlayerCrossBow.GetComponent<CrossBow>().enabled = false;

            //Destory Player Movement script
            Destroy(PlayerMovement);

            // Shows the death screen after a one-second delay. WaitForSeconds uses scaled time, so
            // timeScale must still be above zero here.
            StartCoroutine(DeathSwitch());
            healthBar.value = playerHealth;
        }
    }

    //Coroutine to turn on the DeathScreen after 1 second.

    public IEnumerator DeathSwitch()
    {

        yield return new WaitForSeconds(1);

        //Display Cursor
        Cursor.lockState = CursorLockMode.None;

        Cursor.visible = true;

        //Death screen UI set to true
        DeathScreenUI.SetActive(true);

        //bool to set the death scene true
        IsDeathScreenOn = true;

        //Stop the game time
        Time.timeScale = 0f;

        // Static flag shared by every instance, and it keeps its value across scene reloads.
        GameIsPaused = true;

        //Start Background sound 
        if (!audioSrc.isPlaying)
        {
            audioSrc.Play();
        }

        //setting the current selected button and highligh
        EventSystem.current.SetSelectedGameObject(null);
        // Clearing the selection first makes the event system select and highlight the button
        // again, so gamepad navigation starts there.
        EventSystem.current.SetSelectedGameObject(ResumGame);

    }

    // resume the game

    public void Resume()
    {
        //bool to set the death scene false
        IsDeathScreenOn = false;

        //Hide Cursor
        Cursor.visible = false;

        //Lock Cursor
        Cursor.lockState = CursorLockMode.Locked;

        //loade back to game 
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

        //Set Player movement to normal
        PlayerMovement.speed = 6f;

        //Turn off DeathScreenUI after close
        DeathScreenUI.SetActive(false);

        //Start the game time
        Time.timeScale = 1f;

        // Resets the static flag that DeathSwitch set.
        GameIsPaused = false;

        //Start Background sound 
        if (!audioSrc.isPlaying)
        {
            audioSrc.Play();
        }
    }

    private void OnEnable()
    {
        // controls is created in Awake, which runs before OnEnable, so it exists here.
        controls.Gameplay.Enable();
    }

    private void OnDisable()
    {
        controls.Gameplay.Disable();
    }

    public void IncreaseHealth(int level)
    {
        // Example: playerHealth 80 and level 50 add 80 * 0.01 * 5 = 4.
        playerHealth += playerHealth * .01f * ((100 - level) * .1f);
    }

    //method to save the data to the system
    public void SavePlayerHealth()
    {
        SaveSystem.SavePlayerH(this);
    }

    //method to load the data and disply the updat health 
    public void LoadPlayerHealth()
    {
        // Text and slider are set directly here, with none of the death checks in UpdateHealth.
        PlayerData1 data = SaveSystem.LoadPlayerH();
        // LoadPlayerH returns null when nothing has been saved yet.
        if (data == null)
        {
            return;
        }

        playerHealth = data.playerHealth;
        healthText.text = playerHealth.ToString("0");
        healthBar.value = playerHealth;
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps health from going below 0.
        if (playerHealth <= 0)
        {
            playerHealth = 0;
            healthText.text = playerHealth.ToString("0");
        }

        // Caps health at 100.
        if (playerHealth >= 100)
        {
            playerHealth = 100;
            healthText.text = playerHealth.ToString("0");
        }
    }
}
