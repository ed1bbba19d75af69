using UnityEngine;

public class UiDontDestroy : MonoBehaviour
{
    private void Awake()
    {
        // Keeps this object across scene loads. Reloading its scene adds another copy.
        DontDestroyOnLoad(gameObject);
    }
}
