using UnityEngine;

public class HouseSpeed : MonoBehaviour
{
    public PlayerMovement PlayerMovement;
    // Start is called before the first frame update
    void Start()
    {
        // Applied once at Start; later changes to speed elsewhere stay in effect.
        PlayerMovement.speed = 4f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
