/*
 * An XP pickup. When the Player enters, it marks itself collected, plays its vanish animation and
 * sound, turns off its own collider and calls LevelSystem.Level2(). The collected flag is saved
 * and loaded through SaveSystem.
 */
using UnityEngine;

public class LevelUpPoints : MonoBehaviour
{
    public LevelSystem LevelSystem;
    public AudioSource XpSound;
    public Animator XpAnim;
    public bool XpPointON ;

    // Start is called before the first frame update
    void Start()
    {
        XpPointON = false; 
    }
    public void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            XpPointON = true; 
            XpAnim.SetTrigger("XpGone");
            GetComponent<Collider2D>().enabled = false;
            XpSound.Play();
            this.LevelSystem.Level2();
        }
        else
        {
            // Only reachable before pickup, since disabling the collider stops further trigger
            // events.
            XpPointON = false;
        }
    }
    public void SavePlayerXPOn()
    {
        SaveSystem.SavePlayerXP(this);
    }
    public void LoadPlayerXPOn()
    {
        PlayerData1 data = SaveSystem.LoadPlayerXP();
        if (data == null)
        {
            return;
        }
        XpPointON = data.XpPoint;


    }
}
