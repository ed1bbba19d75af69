/*
 * Checks the safe's code panel: digits show as they are typed, and Clean empties the text. A wrong
 * code is cleared without opening the safe or loading a scene, and Back hides the panel. Typing
 * 312 opens the safe, so the cat loads scene index 1, Next.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J21_SafeCode : HostTest
{
    [Fact]
    public void Code312OpensSafeAndCatSwitchesScene()
    {
        Host.SceneNames.AddRange(new[] { "Room", "Next" });
        CodePanel cp = null;
        Host.Scene(() =>
        {
            Obj("Switch").AddComponent<SceneSwitch>();
            Set(Obj("Cat").AddComponent<Cat>(), "sceneName", "Next");
            cp = Obj("Panel").AddComponent<CodePanel>(); cp.codeText = cp.gameObject.AddComponent<Text>(); cp.PanlUi = Obj("UI");
        });
        void Type(string c) { foreach (char d in c) cp.AddDigit(d.ToString()); Host.Frame(); }
        Host.Frame();
        cp.AddDigit("3"); cp.Clean();
        Type("12");
        Assert.Equal("12", cp.codeText.text);
        Type("4");
        Assert.Equal("124", cp.codeText.text);
        // An empty string types nothing and only advances a frame, which gives the panel time to
        // reject 124.
        Type("");
        Assert.Equal(("", false, 0), (cp.codeText.text, Cat.isSafeOpened, Host.LoadCount));
        cp.BackB();
        Assert.False(cp.PanlUi.activeSelf);
        Type("312");
        Host.Frame();
        Assert.Equal((true, 1), (Cat.isSafeOpened, Host.ActiveScene));
    }
}
