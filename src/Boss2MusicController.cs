using UnityEngine;

/// <summary>
/// Empty; it has no effect.
/// </summary>
public class Boss2MusicController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
