/*
 * Returns the assigned destination transform, which is null if none was set.
 */
using UnityEngine;

public class Teleportler : MonoBehaviour
{
    public Transform destination;

    public Transform GetDestination() {

        return destination;
    }
}
