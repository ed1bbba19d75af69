/*
 * When the player enters, removes Col, plays the boss hurt sound and raises PlayerIsOnTrick for
 * one second, after which OffTheBool lowers it again for other scripts to poll.
 */
using UnityEngine;

public class TrickBossArea : MonoBehaviour
{
    public bool PlayerIsOnTrick;
    public GameObject Col;
    public AudioSource BossHurtAudio;

    // Start is called before the first frame update
    public void Start()
    {
        PlayerIsOnTrick = false;



    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            PlayerIsOnTrick = true;

            Col.SetActive(false);

   

            BossHurtAudio.Play();

            Invoke("OffTheBool", 1);
        }
    }

    public void OffTheBool()
    {
        PlayerIsOnTrick = false;

       
    }

}
