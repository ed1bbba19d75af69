/*
 * Enables the PauseMenu component on PauseMenuObject once, when this component starts.
 */
using UnityEngine;

public class TurnOnPuaseMenu : MonoBehaviour
{
    public GameObject PauseMenuObject;
  
    void Start()
    {
        PauseMenuObject.GetComponent<PauseMenu>().enabled = true;
    }
}
