/*
 * In every frame while the pause menu reports paused, closes the HadingBox animation and hides the
 * map. When the game is not paused, opens the box and shows the map if HadeIsOn is set, and
 * otherwise closes the box.
 */
using UnityEngine;

public class HideMapOnMenu : MonoBehaviour
{
    public PauseMenu Menu;
    public HadingBox HadingBox;
    public GameObject Map;


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Menu.GameIsPaused == true)
        {

            HadingBox.HadingAnim.SetTrigger("Close");
            Map.SetActive(false);

        }
        else if (Menu.GameIsPaused == false)
        {

            if (HadingBox.HadeIsOn)

            {

                HadingBox.HadingAnim.SetTrigger("Open");
                // The map is shown again only on this path; when HadeIsOn is false after
                // unpausing, the map stays hidden.
                Map.SetActive(true);
            }

            else if (!HadingBox.HadeIsOn)
            {
                HadingBox.HadingAnim.SetTrigger("Close");
            }


        }
    }
}
