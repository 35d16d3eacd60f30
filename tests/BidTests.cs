/*
 * Each test drives the bid panel's handlers through the scene and reads the result from the
 * lblCurrentBid label or from the last socket emit. The label text is the only bid state these
 * tests set; TabletopButtonEvents.last_player_bid is the floor for lowering.
 */
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The bid label's buttons and the bids they send.
/// </summary>
public class BidTests : TableTest
{
    [Fact]
    public void Raising_stops_at_the_maximum_bid()
    {
        // Starting one step below the top, the first raise reaches 180 and the second must leave
        // it there.
        Component<Text>("lblCurrentBid").text = "175";
        scene.Do("click btnIncreaseBid_OnClick");
        Assert.Equal("180", Component<Text>("lblCurrentBid").text);
        scene.Do("click btnIncreaseBid_OnClick");
        Assert.Equal("180", Component<Text>("lblCurrentBid").text);
    }

    [Fact]
    public void Lowering_stops_at_80_with_no_bid_and_5_above_the_last_bid_after_one()
    {
        // With last_player_bid at its default, 85 goes to 80 and a second click stays at 80.
        Component<Text>("lblCurrentBid").text = "85";
        scene.Do("click btnDecreaseBid_OnClick");
        scene.Do("click btnDecreaseBid_OnClick");
        Assert.Equal("80", Component<Text>("lblCurrentBid").text);

        // With a last bid of 100, 110 drops to 105 and then stops there.
        Component<TabletopButtonEvents>("TabletopButtonEvents").last_player_bid = 100;
        Component<Text>("lblCurrentBid").text = "110";
        scene.Do("click btnDecreaseBid_OnClick");
        scene.Do("click btnDecreaseBid_OnClick");
        Assert.Equal("105", Component<Text>("lblCurrentBid").text);
    }

    [Fact]
    public void Placing_sends_the_trimmed_label_and_passing_sends_minus_one()
    {
        // The padding checks that the label is trimmed before it is sent with the table id and
        // username.
        Component<Text>("lblCurrentBid").text = " 95 ";
        scene.Do("click btnPlaceBid_OnClick");
        Assert.Equal("place bid [\"t1\",\"bob\",\"95\"]", LastSent());
        scene.Do("click btnPassBid_OnClick");
        Assert.Equal("place bid [\"t1\",\"bob\",\"-1\"]", LastSent());
    }
}
