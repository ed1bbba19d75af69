/*
 * Keeps one music-tagged object alive across scene loads; a newly loaded duplicate destroys
 * itself.
 */
using UnityEngine;

public class DontDestroy: MonoBehaviour
{
    private void Awake()
    {
        if (GameObject.FindGameObjectsWithTag ("music").Length > 1)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }
}
