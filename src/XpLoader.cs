/*
 * When a Player-tagged collider enters this trigger, calls LoadPlayer on the assigned LevelSystem.
 */
using UnityEngine;

public class XpLoader : MonoBehaviour
{
    public LevelSystem LevelSystem;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            this.LevelSystem.LoadPlayer();
        }
    }
}
