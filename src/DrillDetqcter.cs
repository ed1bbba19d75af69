using UnityEngine;

public class DrillDetqcter : MonoBehaviour
{
    public Animator FirstWallAnim;
    public Animator SecondtWallAnim;




    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Triggers both wall attacks together.
    /// </summary>
    public void EndAnimeDetacted()
    {
        FirstWallAnim.SetTrigger("Attack");
        SecondtWallAnim.SetTrigger("Attack2");







    }
}
