using UnityEngine;

/// <summary>
/// Slows time while enabled; disabling it brings time back to normal.
/// </summary>
public class SlowTime : MonoBehaviour
{
    public float slowdownFactor = 0.5f;

    void OnEnable()
    {
        Time.timeScale = slowdownFactor;
    }

    void OnDisable()
    {
        Time.timeScale = 1f;
    }
}
