/*
 * Forwards FightMusic to CrowMusicController.StartLoop, which begins the fight loop music.
 */
using UnityEngine;

public class StartLoopFight : MonoBehaviour
{
    public CrowMusicController CrowMusicController;
    public void FightMusic()
    {
        CrowMusicController.StartLoop();
    }
}
