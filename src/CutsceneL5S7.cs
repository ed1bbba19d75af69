using UnityEngine;

public class CutsceneL5S7 : MonoBehaviour
{
    public GameObject AnimPlayer;
    public GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Every frame queues another 12.4 second Invoke.
        Invoke("HideAnimPlayer", 12.4f);
    }

    public void HideAnimPlayer()
    {

        AnimPlayer.SetActive(false);
        Player.SetActive(true);
    }
}
