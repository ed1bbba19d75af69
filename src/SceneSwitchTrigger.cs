/*
 * When the Player enters, plays the CloseUI transition and one second later asks the scene's
 * SceneSwitch to load sceneName.
 */
using UnityEngine;

public class SceneSwitchTrigger : MonoBehaviour
{

    public Animator transition;

    private SceneSwitch sceneSwitch;
    [SerializeField] private string sceneName;

    private void Start()
    {
        sceneSwitch = FindObjectOfType<SceneSwitch>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            transition.SetTrigger("CloseUI");
            // Invoke looks up Switcher by its name, so renaming that method breaks the delayed
            // switch.
            Invoke("Switcher", 1);



        } 
        
        
    }
    public void Switcher()
    {
        sceneSwitch.SwitchScene(sceneName);
    }



}
