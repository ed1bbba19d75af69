using UnityEngine;
using UnityEngine.SceneManagement;

public class restartingInStart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            // Reloads the current scene by its build index.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

            
        }
    }
}
