using UnityEngine;

/// <summary>
/// Starts a cutscene when the Player enters; isCutsceneOn stays set until cutsceneLength seconds
/// have passed. Static, so the movement scripts read it through the class.
/// </summary>
public class StartCutScene : MonoBehaviour
{
    public static bool isCutsceneOn;
    public Animator CutSceneAnim;
    public float cutsceneLength = 5f;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            isCutsceneOn = true;
            CutSceneAnim.SetTrigger("Start");
            Invoke("EndCutScene", cutsceneLength);
        }
    }

    void EndCutScene()
    {
        isCutsceneOn = false;
    }
}
