/*
 * Forwards FightMusicEnd to CrowMusicController, which swaps the fight loop for the end music.
 */
using UnityEngine;

public class EndMusicCrowFight : MonoBehaviour
{
    public CrowMusicController CrowMusicController;

    public void FightMusicEnd() { 
    
        CrowMusicController.CreateEndMusic();
    }
}
