using UnityEngine;

public class UiDontDestroy : MonoBehaviour
{
    private void Awake()
    {
        // Keeps this object across scene loads; the copy that reloading its scene brings goes.
        foreach (UiDontDestroy other in FindObjectsOfType<UiDontDestroy>())
        {
            if (other != this && other.name == name)
            {
                Destroy(gameObject);
                return;
            }
        }
        DontDestroyOnLoad(gameObject);
    }
}
