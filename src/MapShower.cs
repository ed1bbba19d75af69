/*
 * When the player enters this trigger, it activates the cave background and the map objects;
 * nothing here turns them off again.
 */
using UnityEngine;

public class MapShower : MonoBehaviour
{
    public GameObject Maps;
    public GameObject backgroundCave;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {

            backgroundCave.SetActive(true);
            Maps.SetActive(true);
            
          
        }
    }
}
