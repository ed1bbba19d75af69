/*
 * Holds two public arrays set in the inspector: bool flags and slot GameObjects.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{
    public bool[] isFull;
    public GameObject[] slots;
}
