using UnityEngine;

/// <summary>
/// A key; when the Player takes it, it opens every JailDoor of its type and is gone.
/// </summary>
public class KeyOpen : MonoBehaviour
{
    public enum KeyType
    {
        Red,
        Green,
        Blue
    }

    [SerializeField] private KeyType keyType;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            foreach (JailDoor door in FindObjectsOfType<JailDoor>())
            {
                if (door.GetKeyType() == keyType)
                {
                    door.OpenDoor();
                }
            }
            Destroy(gameObject);
        }
    }
}
