/*
 * Checks the timed dialogue. Nothing shows at 3.9 seconds, the first line is up just after 4
 * seconds, and the second line follows two seconds later. After two more seconds, talking is done,
 * the cutscene ends and the player and escape round are switched on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J25_Dialogue : HostTest
{
    [Fact]
    public void LinesShowAfterFourSecondsThenTalkingIsDone()
    {
        DialogB d = null; GameObject player = null, round = null;
        Host.Scene(() =>
        {
            d = Obj("Dialog").AddComponent<DialogB>();
            (d.dialogText, d.lines, d.lineTime) = (d.gameObject.AddComponent<Text>(), new[] { "You came.", "Now run." }, 2f);
            Obj("Evil").AddComponent<dailogEvilController>().DialogB = d;
            player = Obj("Player"); player.SetActive(false); round = Obj("EscapeRound"); round.SetActive(false);
            var pe = Obj("End").AddComponent<playerEndTalking>(); (pe.Dailog, pe.Player) = (d, player);
            var td = Obj("Done").AddComponent<talkingIsDoneOrNot>(); (td.DialogB, td.EscapeRound) = (d, round);
        });
        Host.Run(3.9f);
        Assert.False(d.isCutsceneOn);
        Host.Run(0.2f);
        Assert.Equal((true, "You came."), (d.isCutsceneOn, d.dialogText.text));
        Host.Run(2f);
        // At 6.1 seconds the last line shows, but TalkingIsDone stays false until that line's own
        // two seconds pass.
        Assert.Equal((true, "Now run.", false), (d.isCutsceneOn, d.dialogText.text, d.TalkingIsDone));
        Assert.False(player.activeSelf || round.activeSelf);
        Host.Run(2f);
        Assert.True(d.TalkingIsDone && !d.isCutsceneOn && player.activeSelf && round.activeSelf);
        Host.Run(3f);   // Talk still called every frame: no new round of lines
        Assert.Equal((false, ""), (d.isCutsceneOn, d.dialogText.text));
    }
}
