/*
 * Reports the door's key type and, when opened, deactivates its own object and sets the public
 * IsOpen flag.
 */
using UnityEngine;

public class JailDoor : MonoBehaviour
{
    [SerializeField] private KeyOpen.KeyType keyType;
    public bool IsOpen;


    public KeyOpen.KeyType GetKeyType()
    {
        return keyType;
    }

    public void OpenDoor() {
        gameObject.SetActive(false);

        IsOpen = true;
    }

   
  

}
