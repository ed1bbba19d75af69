// Stand-in for the TextMesh Pro package (TMPro): text, dropdown and the input validator base, kept as data.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : UnityEngine.UI.Graphic
    {
        public string text = "";
    }

    public class TextMeshProUGUI : TMP_Text { }

    /// <summary>The selected option's index; -1 while a placeholder is shown and nothing is chosen.</summary>
    public class TMP_Dropdown : UnityEngine.UI.Selectable
    {
        public int value;
    }

    /// <summary>Checks each character typed into an input field.</summary>
    public abstract class TMP_InputValidator : ScriptableObject
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
