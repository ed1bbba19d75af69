using UnityEngine;

/// <summary>
/// Holds the attack request that TranOneBehaviour reads to chain the player's attack animations.
/// </summary>
public class CombatManger : MonoBehaviour
{
    public static CombatManger instance;
    public Animator myAnim;
    // Set by an Attack press; TranOneBehaviour clears it when its state exits.
    public bool isAttacking;
    private PlayerControls controls;

    private void Awake()
    {
        instance = this;
        controls = new PlayerControls();
        controls.Gameplay.Attack.performed += ctx => isAttacking = true;
    }

    void OnEnable()
    {
        controls.Gameplay.Enable();
    }
    void OnDisable()
    {
        controls.Gameplay.Disable();
    }
}
