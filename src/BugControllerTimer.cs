using UnityEngine;

public class BugControllerTimer : MonoBehaviour
{
    public GameObject BugShooterOne;
    public GameObject BugShooterTwo;
    // Start is called before the first frame update
    void Start()
    {
        BugShooterOne.SetActive(false);

        BugShooterTwo.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // Queued every frame, so the shooters first appear after 100 seconds.
        Invoke("OnShooter",100);
    }

    public void OnShooter()
    {
   
         BugShooterOne.SetActive(true);

         BugShooterTwo.SetActive(true);

    }

}
