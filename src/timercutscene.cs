using UnityEngine;

public class timercutscene : MonoBehaviour
{
    public GameObject playerGameoBJECT;

    public GameObject Camera;

    public GameObject Camera2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Schedules another OnPlayer every frame, so it first runs after 2.2 seconds.
        Invoke("OnPlayer", 2.2f);
    }

    public void OnPlayer()
    {
        playerGameoBJECT.SetActive(true);

        Camera.SetActive(true);

        Camera2.SetActive(false);
    }
}
