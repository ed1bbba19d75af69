/*
 * Sets "BoxFall" on the knight box animator when the player enters.
 */
using UnityEngine;

public class boxKnight : MonoBehaviour
{
    public Animator KnightBox;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
           KnightBox.SetTrigger("BoxFall");
        }
    }
}
