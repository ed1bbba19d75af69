/*
 * A component holding a LevelSystem reference and a settable 2D Location.
 */
using UnityEngine;

public class PlayerData : MonoBehaviour
{
    public LevelSystem LevelSystem;
    public Vector2 Location
    {
        get;set;
    }
}
