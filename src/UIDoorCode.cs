/*
 * A keypad for a door. Buttons call AddDigit, BackB or Clean, and Update checks the entered string
 * each frame.
 */
using UnityEngine;

public class UIDoorCode : MonoBehaviour
{

    [SerializeField]private string codeTextValue = "";

    public GameObject DoorSprite;
    public GameObject PanlUi;

    public Animator Door;

    public PlayerMovement PlayerMovement;

    public AudioSource pressSound;

    private void Update()
    {

       
        // The code 1234 opens the door, hides the panel, disables the LockerOn script on the door
        // sprite and restores the player's normal movement.
        if(codeTextValue == "1234")
        {

            PlayerMovement.speed = 7f;
            PlayerMovement.AnimSpeedNorml();
            Door.SetTrigger("Open");
            PanlUi.SetActive(false);
            DoorSprite.GetComponent<LockerOn>().enabled = false;
        }


        // Runs after the code check, so a correct entry is seen first, and any other entry of four
        // or more characters, such as 1235, is cleared in the same frame.
        if(codeTextValue.Length >= 4)
        {
            codeTextValue = "";
        }
    }
     public void AddDigit(string digit )
     {
        
        codeTextValue += digit;
        pressSound.Play();
     }
     public void BackB()
     {
         pressSound.Play();
        PlayerMovement.AnimSpeedNorml();
        PlayerMovement.speed = 7f;
        PanlUi.SetActive(false);
     }
     public void Clean()
     {
        pressSound.Play();
        codeTextValue = "";
     }
    
    
}
