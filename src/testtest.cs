/*
 * One turns off the SlowTime component on the assigned object, and two turns it back on.
 */
using UnityEngine;

public class testtest : MonoBehaviour
{
    public GameObject script;
    public void One()
    {
        script.GetComponent<SlowTime>().enabled = false;
    }
    public void two()
    {
        script.GetComponent<SlowTime>().enabled = true;
    }
}
