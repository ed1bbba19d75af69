using UnityEngine;

/// <summary>
/// Once the intro enemy dies, hides the intro boss and its UI and shows the jelly boss and its UI.
/// </summary>
public class HealthDetactedWorms : MonoBehaviour
{
    public enemy enemy;
    public GameObject Theboss;
    public GameObject TheIntroBoss;
    public GameObject UIFirstIntro;
    public GameObject UIBOSSJELLIES;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This check runs every frame after death, so the SetActive calls repeat.
        if(enemy.currentHealth <= 0) {

            UIFirstIntro.SetActive(false);
            Theboss.SetActive(true);
            TheIntroBoss.SetActive(false);
            UIBOSSJELLIES.SetActive(true);
        }
    }
}
