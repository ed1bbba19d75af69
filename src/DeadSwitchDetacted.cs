/*
 * Once the tracked enemy's health is zero or less, counts the timer down, schedules the "CloseUI"
 * transition three seconds later, and switches to sceneName when the timer runs out.
 */
using UnityEngine;

public class DeadSwitchDetacted : MonoBehaviour
{
    public float timer = 4f;
    public Animator transition;
    public enemy enemy;
    [SerializeField] private string sceneName;

    private SceneSwitch sceneSwitch;

    void Start()
    {

        // Looked up once here; both switch calls depend on a SceneSwitch being found in the scene.
        sceneSwitch = FindObjectOfType<SceneSwitch>();
    }

    // Update is called once per frame
    void Update()
    {
        if(enemy.currentHealth <= 0) {


            // With the default of 4, the switch comes about one second after the transition first
            // fires.
            timer -= Time.deltaTime;
            Invoke("Loader", 3f);
        }

        if (timer <= 0f) {
            sceneSwitch.SwitchScene(sceneName);
        }
    }

    public void switcher() {
        sceneSwitch.SwitchScene(sceneName);

    }

    public void Loader() {


            transition.SetTrigger("CloseUI");
    }
}
