using UnityEngine;

public class TrickeAlart : MonoBehaviour
{
    public Animator BossAnim; //pull out our boss animator 
    public TrickBossArea TrickBossArea; //pull out our trick boss scrip 

    /// <summary>
    /// Fires the boss OnTrick trigger every frame while the trick flag is set.
    /// </summary>
    public void Update() //calling our functions here 
    {
        if(this.TrickBossArea.PlayerIsOnTrick==true) 
        {
            BossAnim.SetTrigger("OnTrick");
        }
    }
}
