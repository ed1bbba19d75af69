using UnityEngine;

public class WormSponer : MonoBehaviour
{
    public GameObject WormEnemy;
    public Transform TranPoint1;

    public ParticleSystem waterSplash;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Spawns a worm at TranPoint1, then activates the WormEnemy object itself.
    /// </summary>
    public void Creatworm() {

        Instantiate(WormEnemy, TranPoint1.position, TranPoint1.rotation);
        WormEnemy.SetActive(true);
        
    }
}
