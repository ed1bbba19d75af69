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
    /// Spawns a worm at TranPoint1 and activates the spawned copy.
    /// </summary>
    public void Creatworm() {

        GameObject worm = Instantiate(WormEnemy, TranPoint1.position, TranPoint1.rotation);
        worm.SetActive(true);
        
    }
}
