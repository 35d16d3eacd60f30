/*
 * The tests click the table's chat, leave and close-scores handlers. They check which panels are
 * shown, the animation clip played, and the emit sent with the username and table id set in the
 * shared constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Chat, leaving the table and closing the scores.
/// </summary>
public class TableButtonTests : TableTest
{
    [Fact]
    public void Chat_opens_sends_the_message_and_closes()
    {
        // With the options panel marked open, opening chat must play its slide-in clip and clear
        // the flag.
        Component<btnMoreOptions>("btnMoreOptions").triggered = true;
        scene.Do("click btnChat_OnClick");
        Assert.NotNull(GameObject.Find("imgFrameChat"));
        Assert.Equal("pnlMoreOptions_slide_in", Component<Animation>("pnlMoreOptions").played_clip);
        Assert.False(Component<btnMoreOptions>("btnMoreOptions").triggered);

        // "type" fills txtChatMessage, and sending clears the field after the emit.
        scene.Do("type hello table");
        scene.Do("click btnSendMessage_OnClick");
        Assert.Equal("table new message [\"bob\",\"hello table\",\"t1\"]", LastSent());
        Assert.Equal(string.Empty, Component<InputField>("txtChatMessage").text);

        scene.Do("click btnCloseChat_OnClick");
        Assert.Null(GameObject.Find("imgFrameChat"));
    }

    [Fact]
    public void Leaving_disables_the_button_and_closing_the_scores_hides_them()
    {
        // The leave button is disabled once it has been clicked, and the emit carries the username
        // before the table id.
        scene.Do("click btnLeave_OnClick");
        Assert.False(Component<Button>("btnLeave").interactable);
        Assert.Equal("leave table [\"bob\",\"t1\"]", LastSent());

        // The scores panel is shown first so that closing it has something to hide.
        Component<TabletopButtonEvents>("TabletopButtonEvents").pnlScores.SetActive(true);
        scene.Do("click btnCloseScores_OnClick");
        Assert.Null(GameObject.Find("pnlScores"));
    }
}
