using UnityEngine;

/// <summary>
/// Pickup that doubles both player attack values for 10 seconds.
/// </summary>
public class increaseDamgeP : MonoBehaviour
{
    public PlyaerCombat PlyaerCombat;
    public Animator UIaNIM;
    public GameObject FireBall;
    public AudioSource Sounde;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player") {
            Sounde.Play();
            FireBall.SetActive(true);
            UIaNIM.SetTrigger("OnX2");
            // Sets the boosted values 80 and 140 outright, twice the 40 and 70 that RturnD
            // restores.
            PlyaerCombat.attackDamage = 80;
            PlyaerCombat.attac2kDamage = 140;
            // Another pickup within the 10 seconds restarts the 10 seconds.
            CancelInvoke("RturnD");
            Invoke("RturnD", 10f);
        }
    }

    public void RturnD() {

        FireBall.SetActive(false);
        UIaNIM.SetTrigger("OffX2");
        PlyaerCombat.attackDamage = 40;
        PlyaerCombat.attac2kDamage = 70;
    }

    
}
