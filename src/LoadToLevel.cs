using UnityEngine;
using UnityEngine.SceneManagement;


public class LoadToLevel : MonoBehaviour
{
   private int sceneToContinue;

    public void ContnueGame()
    {
        // GetInt returns 0 when the key is missing, so 0 is treated as no save. Scene index 0 is
        // never continued.
        sceneToContinue = PlayerPrefs.GetInt("SavedScene");

        //move to the particular saved scene if the num is not equals 0
        if(sceneToContinue != 0)
        {
            SceneManager.LoadScene(sceneToContinue);
        }
    }
}
