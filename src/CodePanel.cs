using UnityEngine;
using UnityEngine.UI;

public class CodePanel : MonoBehaviour
{
    //Text for display code numbers
    public Text codeText;

    //Code String
    [SerializeField]
    private string codeTextValue = "";
    public GameObject PanlUi;

    // Update is called once per frame
    void Update()
    {
        //Display code
        codeText.text = codeTextValue;

        //Check the code and compereit
        if (codeTextValue == "312")
        {
            //To access the Cat script to switch scene
            Cat.isSafeOpened = true;
        }

        //only to inter 3 numbers
        if (codeTextValue.Length >= 3)
        {
            // Any entry of three or more characters is cleared, whether it matched or not.
            codeTextValue = "";
        }
    }

    //Functon that add numbers to the code
    public void AddDigit(string digit)
    {
        // No length limit here; only Update trims the entry.
        codeTextValue += digit;

    }

    // Close Button
    public void BackB()
    {
        PanlUi.SetActive(false);
    }

    //code reset button
    public void Clean()
    {
        codeTextValue = "";
    }
}
