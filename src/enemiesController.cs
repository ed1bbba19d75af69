using UnityEngine;

/// <summary>
/// When the guarding enemy dies, turns on the wall spider and three small worm groups.
/// </summary>
public class enemiesController : MonoBehaviour
{
    public GameObject WallSpider;
    public GameObject SmallWorms1;
    public GameObject SmallWorms2;
    public GameObject SmallWorms3;

    public enemy enemy;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame after death, repeating the SetActive calls.
        if(enemy.currentHealth <= 0) {

            WallSpider.SetActive(true);
            SmallWorms1.SetActive(true);
            SmallWorms2.SetActive(true);
            SmallWorms3.SetActive(true);
        }
    }
}
