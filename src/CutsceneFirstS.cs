using UnityEngine;

public class CutsceneFirstS : MonoBehaviour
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
        // Every frame queues another 8 second Invoke, so the swap repeats for as long as this
        // object is active.
        Invoke("HideAnimPlayer", 8f);
    }

    public void HideAnimPlayer() {

        AnimPlayer.SetActive(false);
        Player.SetActive(true);
    }
}
