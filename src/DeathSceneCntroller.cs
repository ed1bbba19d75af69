using UnityEngine;

/// <summary>
/// Hides the pause menu object while the death screen is showing.
/// </summary>
public class DeathSceneCntroller : MonoBehaviour
{

    public GameObject PauseMenu;

    public HealthController HealthController;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Updating the pause menu
        if (HealthController.IsDeathScreenOn)
        {
            PauseMenu.SetActive(false);
        }
        else
        {
            if (HealthController.IsDeathScreenOn == false)
            {
                PauseMenu.SetActive(true);
            }
        }
    }
}
