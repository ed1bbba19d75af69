/*
 * Checks TextMeshPro input validators, which return the accepted character or 0 and update the
 * text and caret through ref parameters, and a dropdown sample that reports both selections or an
 * error.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class J38_TextInput : HostTest
{
    [Fact]
    public void ValidatorsShapeTheText()
    {
        int pos = 0;
        var d = ScriptableObject.CreateInstance<TMP_DigitValidator>();
        string t = "12";
        // A letter is rejected with char 0 and the text is unchanged; a digit is added to the end
        // of "12" and the caret moves from 0 to 1.
        Assert.Equal((char)0, d.Validate(ref t, ref pos, 'a'));
        Assert.Equal('3', d.Validate(ref t, ref pos, '3'));
        Assert.Equal(("123", 1), (t, pos));
        var ph = ScriptableObject.CreateInstance<TMP_PhoneNumberValidator>();
        t = ""; pos = 0;
        // Letters and digits past the tenth are dropped, and ten digits are formatted with
        // brackets, a space and a hyphen, leaving the caret at 14.
        foreach (char c in "1a234567890x99") ph.Validate(ref t, ref pos, c);
        Assert.Equal(("(123) 456-7890", 14), (t, pos));
    }

    [Fact]
    public void DropdownSampleShowsTheSelection()
    {
        var ds = Obj("UI").AddComponent<DropdownSample>();
        var (text, a, b) = (ds.gameObject.AddComponent<TextMeshProUGUI>(), Obj("A").AddComponent<TMP_Dropdown>(), Obj("B").AddComponent<TMP_Dropdown>());
        Set(ds, "text", text); Set(ds, "dropdownWithoutPlaceholder", a); Set(ds, "dropdownWithPlaceholder", b);
        (a.value, b.value) = (2, -1);
        ds.OnButtonClick();
        Assert.Equal("Error: Please make a selection", text.text);
        b.value = 1;
        ds.OnButtonClick();
        Assert.Equal("Selected values:\n2 - 1", text.text);
    }
}
