using UnityEngine;

public class EndingCinematicSwitcher : MonoBehaviour
{
    public enemy enemy;

    [SerializeField] private string sceneName;
    private SceneSwitch sceneSwitch;
    public Animator transition;
    public bool EvilIsLow;


    // Start is called before the first frame update
    void Start()
    {
        sceneSwitch = FindObjectOfType<SceneSwitch>();
        EvilIsLow = false;
    }


    // Update is called once per frame
    void Update()
    {
        // Starts once at 30 health or less and schedules one scene switch.
        if(enemy.currentHealth <= 30 && !EvilIsLow)
        {
            transition.SetTrigger("CloseUI");

            EvilIsLow = true;

            Invoke("Switcher", 0.5f);
        }
    }

    /// <summary>
    /// sceneSwitch comes from FindObjectOfType and is null if no SceneSwitch is in the scene.
    /// </summary>
    public void Switcher()
    {
        sceneSwitch.SwitchScene(sceneName);
    }

    
}
