using UnityEngine;

/// <summary>
/// Keeps a single instance across scene loads; later copies destroy themselves so the first
/// checkpoint position survives.
/// </summary>
public class GameMaster : MonoBehaviour
{
    private static GameMaster instance;
    public Vector2 LastCheckPointPos;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            // The duplicate is removed and the existing instance keeps its LastCheckPointPos.
            Destroy(gameObject);
            return;
        }
    }
}
