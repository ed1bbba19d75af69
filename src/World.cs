/*
 * On start, if the player came from the scene named in previous, moves the player to posX, posY
 * and swaps LastScene for LockedPhoto.
 */
using UnityEngine;

public class World : SceneSwitch
{
    public GameObject LockedPhoto, LastScene;


    public Transform player;

    public float posX;
    public float posY;

    public string previous;

    public override void Start()
    {
        base.Start();

        if (prevScene == previous)
        {
            player.position = new Vector2(posX, posY);
            LastScene.SetActive(false);
            LockedPhoto.SetActive(true);
        }
    }
}
