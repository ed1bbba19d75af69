using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows its lines one after another, lineTime seconds each; Talk starts it once.
/// </summary>
public class DialogB : MonoBehaviour
{
    public Text dialogText;
    public string[] lines;
    public float lineTime = 3f;

    public bool isCutsceneOn;
    public bool TalkingIsDone;

    private int index;

    /// <summary>
    /// Called every frame by dailogEvilController; only the first call starts the dialogue.
    /// </summary>
    public void Talk()
    {
        if (isCutsceneOn || TalkingIsDone)
        {
            return;
        }

        isCutsceneOn = true;
        index = 0;
        dialogText.text = lines[index];
        Invoke("NextLine", lineTime);
    }

    public void NextLine()
    {
        index++;
        if (index < lines.Length)
        {
            dialogText.text = lines[index];
            Invoke("NextLine", lineTime);
        }
        else
        {
            dialogText.text = "";
            isCutsceneOn = false;
            TalkingIsDone = true;
        }
    }
}
