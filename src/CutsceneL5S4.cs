using UnityEngine;

public class CutsceneL5S4 : MonoBehaviour
{
    public GameObject AnimPlayer;
    public GameObject Player;
    public GameObject Camera;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Every frame queues another 3.5 second Invoke, so the swap repeats.
        Invoke("HideAnimPlayer", 3.5f);
    }

    public void HideAnimPlayer()
    {

        AnimPlayer.SetActive(false);
        Player.SetActive(true);
        Camera.SetActive(true);
    }
}
