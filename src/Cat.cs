using UnityEngine;

public class Cat : MonoBehaviour
{
    //To change scene when touch the cat and call it in call2
    [SerializeField]
    private string sceneName;
    private SceneSwitch sceneSwitch;

    void Start()
    {
        sceneSwitch = FindObjectOfType<SceneSwitch>();
        // The flag is static, so a safe opened before this scene loaded does not switch it away.
        isSafeOpened = false;
    }

    /// <summary>
    /// While the static flag is set, a scene switch is requested every frame.
    /// </summary>
    void Update()
    {
        //Scene change when the safe is opened
        if (isSafeOpened)
        {
            sceneSwitch.SwitchScene(sceneName);
        }
    }

    public Animator Anim;


    //Bool for safe open
    public static bool isSafeOpened = false;

    //track the safe from cat
    private void OnTriggerEnter2D(Collider2D col)
    {
        // Matches the object's exact name "Safe", not a tag.
        if (col.gameObject.name.Equals("Safe") && !isSafeOpened)
        {
            sceneSwitch.SwitchScene(sceneName);
        }
    }

    //track the safe from cat
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Safe"))
        {
            // Turn nothing
        }
    }

    public void SwitchScene()
    {
        sceneSwitch.SwitchScene(sceneName);
    }
}
