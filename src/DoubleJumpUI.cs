/*
 * Cursor handling for a panel: StartAnim frees and shows the cursor, and ClosePanel hides and
 * locks it again and fires the panel's Close trigger.
 */
using UnityEngine;

public class DoubleJumpUI : MonoBehaviour
{
  
  public Animator PanelAnim;
    // Update is called once per frame
    void Update()
    {

    }
    public void ClosePanel()
    {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
         PanelAnim.SetTrigger("Close");
          
    }

    public void StartAnim()
    {
       
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
         
    }
}
