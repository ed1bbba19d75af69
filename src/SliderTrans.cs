using UnityEngine;

/// <summary>
/// Marker on the Player that HealthController fetches; it holds nothing.
/// </summary>
public class SliderTrans : MonoBehaviour
{
}
