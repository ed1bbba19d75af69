using UnityEngine;

public class talkingIsDoneOrNot : MonoBehaviour
{
    public DialogB DialogB;
    public GameObject EscapeRound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the escape round once the dialogue finishes.
        if (DialogB.TalkingIsDone == true)
        {
            EscapeRound.SetActive(true);
        }
    }
}
