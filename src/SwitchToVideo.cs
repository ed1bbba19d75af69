/*
 * When the player enters, closes the UI and sets PlayersIsOn. From then on, Update keeps queueing
 * ActionOn three seconds out, which shows the video panel and hides the player.
 */
using UnityEngine;

public class SwitchToVideo : MonoBehaviour
{
    public GameObject videoPanal;
    public Animator UIScreen;
    public GameObject Player;
    public bool PlayersIsOn;

    public void Start()
    {
        PlayersIsOn = false;
    }

    public void Update()
    {
        if(PlayersIsOn == true)
        { 
        Invoke("ActionOn", 3);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            UIScreen.SetTrigger("CloseUI");
            PlayersIsOn = true;
        }
    }
    public void ActionOn()
    {
        videoPanal.SetActive(true);
        Player.SetActive(false);
    }

}
