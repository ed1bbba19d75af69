/*
 * Disables the damage-dealing component on Rock once SkipTime runs down to zero.
 */
using UnityEngine;

public class DisableObjectAttacker : MonoBehaviour
{
    public GameObject Rock;
    public float SkipTime = 0.02f;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(SkipTime <= 0)
        {

            Rock.GetComponent<ObjectAttacker>().enabled = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Boss")
        {
            // Drops once per entry, not per frame: at 60 fps, 0.02 minus about 0.0167 per entry
            // reaches zero on the second entry.
            SkipTime -= Time.deltaTime;
        }
    }


}
