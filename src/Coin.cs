/*
 * When an object tagged Player touches this coin, it fires its animator trigger, adds coinValue to
 * the shared CoinController count and then destroys itself.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
    public int coinValue = 1;
    public Animator animator;

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.CompareTag("Player"))
        {
            animator.SetTrigger("XpGone");
            // Increment the player's coin count
            CollectCoin();
        }
    }
    void CollectCoin()
    {
        CoinController.Instance.CollectCoin(coinValue);

        // Destroy the coin
        Destroy(gameObject);
    }

}
