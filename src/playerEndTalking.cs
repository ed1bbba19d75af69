using UnityEngine;

public class playerEndTalking : MonoBehaviour
{
    public DialogB Dailog;
    public GameObject Player;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns the player back on once the dialogue finishes.
        if(Dailog.TalkingIsDone == true)
        {
            Player.SetActive(true);
        }
    }
}
