using UnityEngine;

public class FireAttackAudio : MonoBehaviour
{
    public PowerBall PowerBall;
    public PlyaerCombat PlyaerCombat;
    public AudioSource ASound1;
    public AudioSource ASound2;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
       // Plays the fire attack sounds only while the power-up is active.
       if(PowerBall.PowerOn)
        {
            if (PlyaerCombat.Attack1)
            {
                   ASound1.Play();
            }

             if (PlyaerCombat.AttackTwo)
            {
                ASound2.Play();
            }
        }
    }
}
