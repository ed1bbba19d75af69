using UnityEngine;

public class dailogEvilController : MonoBehaviour
{
    public DialogB DialogB;

    public AudioSource HITSOUND; 
    public AudioSource HITEscapeSOUND;

    public float timer = 4f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down from 4 seconds, then calls Talk every frame after it reaches zero.
        timer -= Time.deltaTime;
       

        if (timer <= 0 )
        {
            DialogB.Talk();

        }
    }

    public void StarTalk()
    {
        
        
    }


    /// <summary>
    /// Public sound hooks for the hit and the escape.
    /// </summary>
    public void  HitSoundE()
    {
        HITSOUND.Play();
    }
    public void HitESCAPSOUND()
    {
        HITEscapeSOUND.Play();
    }
}
