using UnityEngine;

/// <summary>
/// Turns on GravityPlayer two seconds after start.
/// </summary>
public class gravityOnPlayer : MonoBehaviour
{
    public GameObject GravityPlayer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Every frame queues another Invoke, so the object is activated again and again.
        Invoke("GravityZero", 2f);
    }

    public void GravityZero() {

        GravityPlayer.SetActive(true);
    }
}
