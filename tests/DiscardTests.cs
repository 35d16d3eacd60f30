/*
 * Cards are moved into the pnlDiscardCards kitty by drag and drop. The tests check its five-card
 * limit, the highlight while a card hovers over it, the sorting of cards that return to the hand,
 * and the "discard" emit. btnSendDiscard becomes interactable only when the kitty holds exactly
 * five cards.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Choosing the kitty's five discards and the trump colour, and sending them.
/// </summary>
public class DiscardTests : TableTest
{
    /// <summary>
    /// These five are all in the dealt hand, so moving all of them fills the kitty.
    /// </summary>
    static readonly string[] kitty = { "5 Red", "6 Black", "13 Black", "9 Blue", "1 Blue" };

    [Fact]
    public void Discard_is_sent_only_with_a_trump_color_chosen()
    {
        foreach (string card in kitty)
        {
            Move(card, "pnlDiscardCards");
        }
        scene.Do("click btnDiscard_OnClick");
        Assert.Equal(0, CountSent("discard"));

        // Until a trump is chosen, clicking discard sends nothing.
        scene.Do("trump 3");
        scene.Do("click btnDiscard_OnClick");
        // The expected emit has the username first, the five discards as JSON in the third
        // argument, and the trump colour name last.
        JsonData args = LastArgs("discard");
        Assert.Equal("bob", (string)args[0]);
        Assert.Equal(5, JsonMapper.ToObject<List<Card>>((string)args[2]).Count);
        Assert.Equal("Black", JsonMapper.ToObject<List<Card>>((string)args[3])[0].card_suite);
        Assert.Equal("Blue", (string)args[4]);
    }

    [Fact]
    public void Kitty_refuses_a_sixth_card_and_enables_send_at_five()
    {
        foreach (string card in kitty)
        {
            Assert.False(Component<Button>("btnSendDiscard").interactable);
            Move(card, "pnlDiscardCards");
        }
        Assert.True(Component<Button>("btnSendDiscard").interactable);

        // The kitty is full, so hovering a sixth card tints the panel red and shows
        // lblDiscardText.
        scene.Do("drag 7 Green");
        scene.Do("enter pnlDiscardCards");
        Assert.Equal(Color.red, Component<Image>("pnlDiscardCards").color);
        Assert.NotNull(GameObject.Find("lblDiscardText"));
        scene.Do("exit pnlDiscardCards");
        Assert.Equal(0, Component<Image>("pnlDiscardCards").color.a);
        Assert.Null(GameObject.Find("lblDiscardText"));

        // The drop is refused: the kitty keeps its order, which is sorted rather than the order of
        // the moves, and 7 Green goes back to the hand.
        scene.Do("drop pnlDiscardCards");
        Assert.Equal("6 Black,13 Black,9 Blue,1 Blue,5 Red", Children("pnlDiscardCards"));
        Assert.Equal("pnlHand", GameObject.Find("7 Green").transform.parent.name);
        scene.Do("enter pnlDiscardCards");
        // Once the drag has ended, entering the panel no longer highlights it.
        Assert.Equal(0, Component<Image>("pnlDiscardCards").color.a);
    }

    [Fact]
    public void A_card_dragged_back_from_the_kitty_returns_to_the_sorted_hand()
    {
        foreach (string card in kitty)
        {
            Move(card, "pnlDiscardCards");
        }
        // The returned card is sorted into the hand by suite. Cards are laid out 97 apart at y
        // -147 in the hand, so 7 Green in the second slot sits at 97. In the kitty, 9 Blue in the
        // second slot sits at (100, -150).
        Move("13 Black", "pnlHand");
        Assert.Equal("13 Black,7 Green,12 Green,20 R,10 Red,14 Red", Children("pnlHand"));
        Assert.Equal("6 Black,9 Blue,1 Blue,5 Red", Children("pnlDiscardCards"));
        Assert.Equal(new Vector3(97, -147, 0), GameObject.Find("7 Green").transform.localPosition);
        Assert.Equal(new Vector3(100, -150, 0), GameObject.Find("9 Blue").transform.localPosition);
        // With four cards left, sending is disabled again.
        Assert.False(Component<Button>("btnSendDiscard").interactable);
    }
}
