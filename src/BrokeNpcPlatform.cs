using UnityEngine;

/// <summary>
/// Slides the NPC platform away once the enemy is dead.
/// </summary>
public class BrokeNpcPlatform : MonoBehaviour
{

    public Animator npcANIM;
    public enemy enemy;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // While dead, the slide trigger is set every frame.
        if(enemy.IsDead == true) {

            npcANIM.SetTrigger("slide");
        }
    }
}
