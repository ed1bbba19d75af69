using UnityEngine;

/// <summary>
/// Counts down from 5 seconds once its animation has started.
/// </summary>
public class Drill1 : MonoBehaviour
{
    public bool DrillOneIsoN;
    public float Timer = 5;


    // Start is called before the first frame update
    public void Start()
    {
        DrillOneIsoN = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (DrillOneIsoN == true)
        {
            Timer -= Time.deltaTime; 
        }
    }

    public void DrillOneAnimation()
    {
        DrillOneIsoN = true;
    }
}
