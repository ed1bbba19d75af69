using UnityEngine;

/// <summary>
/// Counts down from 5 seconds once its animation has started.
/// </summary>
public class Drill2 : MonoBehaviour
{
    public bool DrillTwoIsoN;
    public float Timer = 5;


    // Start is called before the first frame update
    public void Start()
    {
        DrillTwoIsoN = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (DrillTwoIsoN == true)
        {
            Timer -= Time.deltaTime;
        }
    }

    public void DrillTwoAnimation()
    {
        DrillTwoIsoN = true;
    }
}
