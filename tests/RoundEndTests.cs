using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The end of a trick and of a round: hiding the winner's card and label, the round's scores,
/// and the next round's hand, panels and bid.
/// </summary>
public class RoundEndTests : TableTest
{
    /// <summary>
    /// Each score row of a team's panel as its key and value.
    /// </summary>
    static List<string> Rows(string panel_name)
    {
        // Each child of the panel is one row whose first two children are the key and value
        // labels. A blank row reads as a single space.
        Transform panel = GameObject.Find(panel_name).transform;
        List<string> rows = new List<string>();
        for (int i = 0; i < panel.childCount; i++)
        {
            // The key and value texts are joined with one space, so an empty key gives a leading
            // space, as in " =130".
            rows.Add(panel.GetChild(i).GetChild(0).GetComponent<Text>().text + " " + panel.GetChild(i).GetChild(1).GetComponent<Text>().text);
        }
        return rows;
    }

    [Fact]
    public void The_dealt_hand_is_sorted_by_suite_then_value_and_laid_out()
    {
        Assert.Equal("6 Black,13 Black,9 Blue,1 Blue,7 Green,12 Green,20 R,5 Red,10 Red,14 Red", Children("pnlHand"));
        // Each card sits 97 to the right of the one before it, so 14 Red in the tenth slot is at x
        // = 9 × 97 = 873.
        Assert.Equal(new Vector3(9 * 97, -147, 0), GameObject.Find("14 Red").transform.localPosition);
    }

    [Fact]
    public void Hiding_the_trick_winner_and_the_winner_card_before_the_round_is_over()
    {
        scene.Do("set color_led Red");
        // Without is_round_over, hiding both objects leaves the colour led in place and requests
        // no results.
        scene.Do("event lblTrickWinner HideLblTrickWinner");
        scene.Do("event pnlCardZoneWinner HidePnlCardZoneWinner");
        Assert.Null(GameObject.Find("lblTrickWinner"));
        Assert.Null(GameObject.Find("pnlCardZoneWinner"));
        Assert.Equal(0, CountSent("request round results"));
        Assert.Equal("Red", Server.instance.color_led);
    }

    [Fact]
    public void Round_over_shows_the_made_bid_and_deals_the_next_round()
    {
        GameObject go_card_zone_winner = GameObject.Find("pnlCardZoneWinner");
        // The discard, the raised bid and the last bid are set here so the asserts below can see
        // them reset for the next round.
        Move("5 Red", "pnlDiscardCards");
        Component<Text>("lblCurrentBid").text = "150";
        Component<TabletopButtonEvents>("TabletopButtonEvents").last_player_bid = 100;
        scene.Do("set is_round_over true");
        scene.Do("set color_led Red");
        scene.Do("event pnlCardZoneWinner HidePnlCardZoneWinner");

        // In the expected rows, the bidders' 110 plus the kitty's 20 is 130, which meets the 120
        // bid. Their total goes from 50 to 180.
        Assert.Equal(1, CountSent("request round results"));
        Assert.Equal(string.Empty, Server.instance.color_led);
        // is_round_over is compared to the string "false".
        Assert.Equal("false", Server.instance.is_round_over);
        Assert.Null(GameObject.Find("pnlCardZoneWinner"));
        Assert.Equal(new List<string> { "Won bid for 120", " ", "Points won 110", "Points in kiddy +020", " =130", " ", "Made bid with 130", " ", "Old total score 050", "Points won +130", "New total score =180" }, Rows("pnlTeamOneScores"));
        Assert.Equal(new List<string> { "Points won 070", "Old total score 040", "Points won +070", "New total score =110" }, Rows("pnlTeamTwoScores"));
        Assert.Equal("Team One", Component<Text>("lblTeamOne").text);
        Assert.EndsWith("Points to set: 65", Component<Text>("lblTeamTwoScore").text);

        // The bid label returns to 80 and last_player_bid to 0. A fresh ten-card hand comes from a
        // second "request hand" emit.
        Assert.Equal("80", Component<Text>("lblCurrentBid").text);
        Assert.Equal(0, Component<TabletopButtonEvents>("TabletopButtonEvents").last_player_bid);
        Assert.Equal(2, CountSent("request hand"));
        Assert.Equal(10, GameObject.Find("pnlHand").transform.childCount);
        Assert.Null(GameObject.Find("pnlDiscard"));

        // The next round's results replace the rows rather than adding to them.
        go_card_zone_winner.SetActive(true);
        scene.Do("set is_round_over true");
        scene.Do("event pnlCardZoneWinner HidePnlCardZoneWinner");
        // Team two's panel still has four rows after the second round.
        Assert.Equal(4, Rows("pnlTeamTwoScores").Count);
    }

    [Fact]
    public void Round_over_shows_the_bidders_set_the_kitty_to_the_last_trick_and_a_win_at_300()
    {
        GameObject go_card_zone_winner = GameObject.Find("pnlCardZoneWinner");
        // Team two is the bid winner here and gets the kitty. Its 40 plus 20 is 60, short of the
        // 120 bid, so its total goes from 50 to 50 − 120 = −70. Team one's 250 plus 60 reaches
        // 310.
        Server.instance.Manager.Socket.replies["request round results"] = "[{\"game_state\":\"discarding\",\"current_bid\":100,\"round_results\":{\"bid_winner_index\":1,\"trick_winner_seat_index\":3,\"current_bid\":120,\"total_kiddy_points\":20,\"team_one_current_score\":60,\"team_two_current_score\":40,\"team_one_total_score\":250,\"team_two_total_score\":50}}]";
        scene.Do("set is_round_over true");
        scene.Do("event pnlCardZoneWinner HidePnlCardZoneWinner");

        Assert.Equal(new List<string> { "Won bid for 120", " ", "Points won 040", "Points in kiddy +020", " =060", " ", "Went set your bid ", " ", "Old total score 050", "Bid amount -120", "New total score =-070" }, Rows("pnlTeamTwoScores"));
        Assert.Equal("Team One WON!", Component<Text>("lblTeamOne").text);
        Assert.Equal("Team Two Lost :(", Component<Text>("lblTeamTwo").text);

        Assert.Null(GameObject.Find("pnlBid"));
        // pnlBid stays hidden, yet its label is primed at 105, five above the reply's current_bid
        // of 100. That 100 also becomes last_player_bid.
        Assert.Equal("105", Component<Tabletop>("Tabletop").pnlBid.transform.FindChild("lblCurrentBid").GetComponent<Text>().text);
        Assert.Equal(100, Component<TabletopButtonEvents>("TabletopButtonEvents").last_player_bid);
        // The reply's "discarding" game state shows pnlDiscard.
        Assert.NotNull(GameObject.Find("pnlDiscard"));

        // The win follows the new totals: bidders near 300 who go set lose, and the others pass 300
        // only with the kitty.
        go_card_zone_winner.SetActive(true);
        // Team one bid 120 and made only 30, so it falls from 290 to 170. Team two gets 160 + 130
        // + 20 = 310.
        Server.instance.Manager.Socket.replies["request round results"] = "[{\"game_state\":\"discarding\",\"current_bid\":100,\"round_results\":{\"bid_winner_index\":0,\"trick_winner_seat_index\":1,\"current_bid\":120,\"total_kiddy_points\":20,\"team_one_current_score\":30,\"team_two_current_score\":130,\"team_one_total_score\":290,\"team_two_total_score\":160}}]";
        scene.Do("set is_round_over true");
        scene.Do("event pnlCardZoneWinner HidePnlCardZoneWinner");
        Assert.Equal("Team One Lost :(", Component<Text>("lblTeamOne").text);
        Assert.Equal("Team Two WON!", Component<Text>("lblTeamTwo").text);
    }
}
