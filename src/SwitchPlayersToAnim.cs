/*
 * When the player enters, starts the black screen animation, hides the old player and shows the
 * animated one. After Timer seconds (5 by default), it replaces the animated player with the new
 * one.
 */
using UnityEngine;

public class SwitchPlayersToAnim : MonoBehaviour
{
    public GameObject PlayerOld;
    public GameObject PlayerAnim;
    public GameObject PlayerNew;
    public Animator UIBlackScreen;
    public float Timer = 5f;
    public bool IsAnimOff;

    public void Start()
    {
        IsAnimOff = false;
    }
    public void Update()
    {
        if(IsAnimOff == true)
        {

            Timer -= Time.deltaTime;
        }
        // This check keeps passing after the timer runs out, so both SetActive calls repeat in
        // every later frame.
        if(Timer <= 0f) {

            PlayerNew.SetActive(true);
            PlayerAnim.SetActive(false);
        
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player") {

            UIBlackScreen.SetTrigger("Start");
            IsAnimOff = true;
            PlayerOld.SetActive(false);
            PlayerAnim.SetActive(true);
        
        }
    }
}
