/*
 * Each test drags a card from the dealt hand onto the card zone and checks whether a "player
 * played card" emit was sent. The colour led and the trump colour are set through scene commands
 * before the move.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Playing a card, which must follow the colour led.
/// </summary>
public class CardZoneTests : TableTest
{
    [Fact]
    public void With_no_color_led_the_card_is_sent()
    {
        Move("5 Red", "pnlCardsDropZone");
        // The second emit argument is the card as a JSON string, which LitJson maps back to a
        // Card.
        Card card = JsonMapper.ToObject<Card>((string)LastArgs("player played card")[1]);
        Assert.Equal("5 Red 5 4", card.card_name + " " + card.card_suite + " " + card.card_value + " " + card.card_index);
    }

    [Fact]
    public void An_off_color_card_is_refused_while_the_hand_holds_the_color_led()
    {
        scene.Do("set color_led Green");
        // The hand holds 7 Green and 12 Green, so 5 Red is off-colour and is refused.
        Move("5 Red", "pnlCardsDropZone");
        Assert.Equal(0, CountSent("player played card"));
        Assert.Equal("You must play the color led", Component<Text>("lblAlert").text);
        // The refusal plays the alert panel's "default" clip.
        Assert.Equal("default", Component<Animation>("pnlAlert").played_clip);
    }

    [Fact]
    public void A_card_of_suite_R_counts_as_the_trump_color()
    {
        // No Gold card is in the hand, so 5 Red is accepted.
        scene.Do("set color_led Gold");
        Move("5 Red", "pnlCardsDropZone");
        Assert.Equal(1, CountSent("player played card"));

        // Once Gold is the trump, 20 R counts as Gold, so 10 Red is refused until 20 R itself is
        // played.
        scene.Do("set current_trump_color Gold");
        Move("10 Red", "pnlCardsDropZone");
        Assert.Equal(1, CountSent("player played card"));
        Move("20 R", "pnlCardsDropZone");
        Assert.Equal(2, CountSent("player played card"));
    }
}
