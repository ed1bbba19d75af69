/*
 * Two TextMeshPro input validators that accept only digits and return character zero for any other
 * input. The first simply appends each digit. The second builds a phone number layout, adding a
 * bracket, a space and a dash as the text grows.
 */
using UnityEngine;
using UnityEngine.Events;


namespace TMPro
{
    [System.Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {

        // Custom text input validation function for Math Input field.
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // Allow only digits [0-9] in this Input Field.
            if (ch >= '0' && ch <= '9')
            {
                // The digit is always appended at the end and the caret moved forward by one,
                // whatever pos was on entry.
                text += ch;
                pos += 1;
                return ch;
            }

            return (char)0;
        }

    }


    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // Allow only digits
            Debug.Log("Trying to validate...");
            if (ch < '0' || ch > '9')
                return (char)0;

            // length is the text before this character. The loop visits every index from 0 to
            // length, but only the case equal to length appends, so each call adds one digit plus
            // the separators for that position. pos ends at the value set by the last case
            // visited. At 14 or more characters no case appends and pos ends at 14, yet ch is
            // still returned.
            int length = text.Length;

            for (int i = 0; i < length + 1; i++)
            {
                switch (i)
                {
                    case 0:
                        if (i == length)
                            text = "(" + ch;

                        pos = 2;
                        break;
                    case 1:
                        if (i == length)
                            text += ch;

                        pos = 2;
                        break;
                    case 2:
                        if (i == length)
                            text += ch;

                        pos = 3;
                        break;
                    // ch + ") " is string concatenation, not arithmetic. Typing 1, 2 and 3 into
                    // empty text gives "(1" with pos 2, then "(12" with pos 3, then "(123) " with
                    // pos 6.
                    case 3:
                        if (i == length)
                            text += ch + ") ";

                        pos = 6;
                        break;
                    // Cases 1, 4, 5 and 9 handle lengths the normal typing sequence skips. For
                    // example, "(123", with length 4, gets ") " put before the digit.
                    case 4:
                        if (i == length)
                            text += ") " + ch;

                        pos = 7;
                        break;
                    case 5:
                        if (i == length)
                            text += " " + ch;

                        pos = 7;
                        break;
                    case 6:
                        if (i == length)
                            text += ch;

                        pos = 7;
                        break;
                    case 7:
                        if (i == length)
                            text += ch;

                        pos = 8;
                        break;
                    // Typing 4, 5 and 6 then gives "(123) 4", "(123) 45" and "(123) 456-" with pos
                    // 10. Four more digits complete the fourteen-character "(123) 456-7890" with
                    // pos 14.
                    case 8:
                        if (i == length)
                            text += ch + "-";

                        pos = 10;
                        break;
                    case 9:
                        if (i == length)
                            text += "-" + ch;

                        pos = 11;
                        break;
                    case 10:
                        if (i == length)
                            text += ch;

                        pos = 11;
                        break;
                    case 11:
                        if (i == length)
                            text += ch;

                        pos = 12;
                        break;
                    case 12:
                        if (i == length)
                            text += ch;

                        pos = 13;
                        break;
                    case 13:
                        if (i == length)
                            text += ch;

                        pos = 14;
                        break;
                }
            }

            return ch;
        }
    }
}
