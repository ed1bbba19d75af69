/*
 * Sets the Swim animation bool while this object is inside a Swim Area trigger; Start replaces any
 * assigned Animator with the one on this object.
 */
using UnityEngine;

public class swimArea : MonoBehaviour
{
    [Header("Anim")]
    public Animator SwimPlayer;
    void Start()
    {
        SwimPlayer = GetComponent<Animator>();
    }
    void OnTriggerEnter2D(Collider2D coll)
     {
        if(coll.gameObject.tag == "Swim Area")
        {
           SwimPlayer.SetBool("Swim", true);
            

        }
     }

     void OnTriggerExit2D(Collider2D coll)
     {
        if(coll.gameObject.tag == "Swim Area")
        {
            // Leaving any Swim Area clears the bool, even while still inside another overlapping
            // one.
            SwimPlayer.SetBool("Swim", false);
        }
     }
}
