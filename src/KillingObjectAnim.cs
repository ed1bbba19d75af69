/*
 * Fires the Move animator trigger on Object; WalkSpace calls moveing on player contact.
 */
using UnityEngine;

public class KillingObjectAnim : MonoBehaviour
{

    public Animator Object;

    public void moveing()
    {
        Object.SetTrigger("Move");
    }

}
