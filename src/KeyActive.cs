using UnityEngine;

public class KeyActive : MonoBehaviour
{

    public DialogB DialogB;
    public GameObject KEY;

    // Start is called before the first frame update
    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {
        // Shows the key once the dialogue cutscene is on; repeated activation does nothing more.
        if(DialogB.isCutsceneOn == true)
        {
            KEY.SetActive(true);
        }
    }
}
