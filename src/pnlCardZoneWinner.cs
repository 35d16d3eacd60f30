/*
 * Shows the end-of-round results and sets up bid state for the next round. HidePnlCardZoneWinner
 * checks the shared is_round_over string flag; when it reads "true", it resets the flag, clears
 * color_led and emits "request round results" with OnRoundResultsCallback as the reply handler,
 * then hides this panel. The callback parses the table from the reply, rebuilds both team panels
 * in pnlScores as key/value rows, rewrites the team score labels in goPlayingUI, asks Tabletop for
 * a new hand when game_state has changed, and primes the bid label and
 * TabletopButtonEvents.last_player_bid. Seats 0 and 2 form Team One; seats 1 and 3 form Team Two.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BestHTTP.SocketIO;
using LitJson;

public class pnlCardZoneWinner : MonoBehaviour
{
    public GameObject goPlayingUI;
    public GameObject prefPnlScoreItem;
    public GameObject tabletop;
    public GameObject pnlScores;
    public GameObject goPnlBid;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fills a card object from a Card. Children 0, 2 and 4 show the name, children 1 and 3 show
    /// the suite, and all five are tinted by suite. The CardInfo fields are copied so the drop
    /// zones can read them later. The transform needs at least five children with a Text component,
    /// plus a CardInfo component of its own.
    /// </summary>
    public static void AssignCardValues(Transform card_transform, Card card)
    {
        card_transform.gameObject.SetActive(true);
        card_transform.GetChild(0).GetComponent<Text>().text = card.card_name;
        card_transform.GetChild(2).GetComponent<Text>().text = card.card_name;
        card_transform.GetChild(4).GetComponent<Text>().text = card.card_name;

        card_transform.GetComponent<CardInfo>().card_name = card.card_name;
        card_transform.GetComponent<CardInfo>().card_suite = card.card_suite;
        card_transform.GetComponent<CardInfo>().card_value = card.card_value;
        card_transform.GetComponent<CardInfo>().card_index = card.card_index;

        // Renames the object to the name and suite joined by a space; for example, name 10 with
        // suite Red gives "10 Red".
        card_transform.name = card.card_name + " " + card.card_suite;

        card_transform.GetChild(1).GetComponent<Text>().text = card.card_suite;
        card_transform.GetChild(3).GetComponent<Text>().text = card.card_suite;

        Color c = Color.black;

        // Only Blue, Red and Green change the tint; "Black" and any other suite, including the "R"
        // suite the drop zones treat specially, stay black.
        switch (card.card_suite)
        {
            case "Blue":
                c = Color.blue;
                break;
            case "Red":
                c = Color.red;
                break;
            case "Green":
                c = Color.green;
                break;
            case "Black":
                c = Color.black;
                break;
            default:
                c = Color.black;
                break;
        }

        card_transform.GetChild(0).GetComponent<Text>().color = c;
        card_transform.GetChild(1).GetComponent<Text>().color = c;
        card_transform.GetChild(2).GetComponent<Text>().color = c;
        card_transform.GetChild(3).GetComponent<Text>().color = c;
        card_transform.GetChild(4).GetComponent<Text>().color = c;
    }

    /// <summary>
    /// Creates one score row from prefPnlScoreItem under the given team panel; passing false to
    /// SetParent keeps the prefab's local layout. Child 0 takes the key and child 1 takes the
    /// value, and empty strings make a blank spacer row.
    /// </summary>
    void AddPnlScoreItem(Transform team_panel, string key, string value)
    {
        GameObject item = (GameObject)GameObject.Instantiate(prefPnlScoreItem, new Vector3(0, 0, 0), Quaternion.identity);
        item.transform.SetParent(team_panel, false);

        Text key_text = item.transform.GetChild(0).GetComponent<Text>();
        Text value_text = item.transform.GetChild(1).GetComponent<Text>();

        key_text.text = key;
        value_text.text = value;
    }

    void OnRoundResultsCallback(Socket socket, Packet originalPacket, params object[] args)
    {
        Debug.Log("round results callback: " + originalPacket.ToString());

        // The reply packet's text is parsed as JSON, and element 0 is re-serialized and mapped
        // onto Table.
        JsonData j = JsonMapper.ToObject(originalPacket.ToString());

        string sTable = j[0].ToJson();

        Table table = JsonMapper.ToObject<Table>(sTable);

        // All eight values come from table.round_results; table.current_bid, read at the end of
        // this method, is a separate field.
        int bid_winner_index = table.round_results.bid_winner_index;
        int trick_winner_seat_index = table.round_results.trick_winner_seat_index;
        int current_bid = table.round_results.current_bid;
        int total_kiddy_points = table.round_results.total_kiddy_points;
        int team_one_current_score = table.round_results.team_one_current_score;
        int team_two_current_score = table.round_results.team_two_current_score;
        int team_one_total_score = table.round_results.team_one_total_score;
        int team_two_total_score = table.round_results.team_two_total_score;

        // Both panels and the two labels are found by name under pnlScores, so those child names
        // must stay exactly as written.
        Transform team_one_panel = pnlScores.transform.FindChild("pnlTeamOneScores");
        Transform team_two_panel = pnlScores.transform.FindChild("pnlTeamTwoScores");

        pnlScores.gameObject.SetActive(true);

        Text label_team_one = pnlScores.transform.FindChild("lblTeamOne").GetComponent<Text>();
        Text label_team_two = pnlScores.transform.FindChild("lblTeamTwo").GetComponent<Text>();

        label_team_one.text = "Team One";
        label_team_two.text = "Team Two";

        // The win check uses each team's new total score: this round's points with the kitty for
        // the team that took the last trick, or minus the bid when the bidders went set; if both
        // teams reach 300, Team One is shown as the winner.
        int team_one_points = team_one_current_score + (trick_winner_seat_index == 0 || trick_winner_seat_index == 2 ? total_kiddy_points : 0);
        int team_two_points = team_two_current_score + (trick_winner_seat_index == 1 || trick_winner_seat_index == 3 ? total_kiddy_points : 0);
        // Example: Team One bid 120 and scored 100. If it took the last trick with a 25-point
        // kitty, it has 125 and adds 125; otherwise 100 is below 120 and its total drops by 120.
        int team_one_end_score = team_one_total_score + ((bid_winner_index == 0 || bid_winner_index == 2) && team_one_points < current_bid ? -current_bid : team_one_points);
        int team_two_end_score = team_two_total_score + ((bid_winner_index == 1 || bid_winner_index == 3) && team_two_points < current_bid ? -current_bid : team_two_points);

        // The labels were just reset to plain team names, so they only change when a team reaches
        // 300.
        if (team_one_end_score >= 300)
        {
            label_team_one.text = "Team One WON!";
            label_team_two.text = "Team Two Lost :(";
        }
        else if (team_two_end_score >= 300)
        {
            label_team_one.text = "Team One Lost :(";
            label_team_two.text = "Team Two WON!";
        }
                
        // Destroy is deferred to the end of the frame, so childCount holds steady during the loop
        // and every old row is removed; the new rows added below are not affected.
        for (int i = 0; i < team_one_panel.childCount; i++)
        {
            Destroy(team_one_panel.GetChild(i).gameObject);
        }

        for (int i = 0; i < team_two_panel.childCount; i++)
        {
            Destroy(team_two_panel.GetChild(i).gameObject);
        }

        // A bid_winner_index outside 0 to 3 skips this block, the made/set section and the score
        // label update.
        if (bid_winner_index == 0 || bid_winner_index == 2)
        {
            // ToString("000") pads to three digits, so 85 shows as "085".
            AddPnlScoreItem(team_one_panel, "Won bid for", current_bid.ToString("000"));
            AddPnlScoreItem(team_one_panel, string.Empty, string.Empty);
        }
        else if (bid_winner_index == 1 || bid_winner_index == 3)
        {
            AddPnlScoreItem(team_two_panel, "Won bid for", current_bid.ToString("000"));
            AddPnlScoreItem(team_two_panel, string.Empty, string.Empty);
        }

        AddPnlScoreItem(team_one_panel, "Points won", team_one_current_score.ToString("000"));
        AddPnlScoreItem(team_two_panel, "Points won", team_two_current_score.ToString("000"));

        // The kitty rows go to the team whose seat took the last trick; any other seat value adds
        // no kitty.
        if (trick_winner_seat_index == 0 || trick_winner_seat_index == 2)
        {
            AddPnlScoreItem(team_one_panel, "Points in kiddy", "+" + total_kiddy_points.ToString("000"));

            int new_current_points = team_one_current_score + total_kiddy_points;

            // Because the current score is reassigned here, the made/set check, the "Points won"
            // rows and the score labels below all include the kitty.
            team_one_current_score = new_current_points;

            AddPnlScoreItem(team_one_panel, string.Empty, "=" + new_current_points.ToString("000"));
            AddPnlScoreItem(team_one_panel, string.Empty, string.Empty);
        }
        else if (trick_winner_seat_index == 1 || trick_winner_seat_index == 3)
        {
            AddPnlScoreItem(team_two_panel, "Points in kiddy", "+" + total_kiddy_points.ToString("000"));

            int new_current_points = team_two_current_score + total_kiddy_points;

            team_two_current_score = new_current_points;

            AddPnlScoreItem(team_two_panel, string.Empty, "=" + new_current_points.ToString("000"));
            AddPnlScoreItem(team_two_panel, string.Empty, string.Empty);
        }

        if (bid_winner_index == 0 || bid_winner_index == 2)
        {
            // The bid is made when points, kitty included, reach it; for example, 125 against 120
            // adds 125. Otherwise the bid is subtracted and no points are added.
            if (team_one_current_score >= current_bid)
            {
                AddPnlScoreItem(team_one_panel, "Made bid with", team_one_current_score.ToString("000"));
                AddPnlScoreItem(team_one_panel, string.Empty, string.Empty);

                AddPnlScoreItem(team_one_panel, "Old total score", team_one_total_score.ToString("000"));

                int new_total = team_one_total_score + team_one_current_score;

                AddPnlScoreItem(team_one_panel, "Points won", "+" + team_one_current_score.ToString("000"));
                AddPnlScoreItem(team_one_panel, "New total score", "=" + new_total.ToString("000"));                                
            }
            else
            {
                AddPnlScoreItem(team_one_panel, "Went set your bid", string.Empty);
                AddPnlScoreItem(team_one_panel, string.Empty, string.Empty);

                AddPnlScoreItem(team_one_panel, "Old total score", team_one_total_score.ToString("000"));

                int new_total = team_one_total_score - current_bid;

                AddPnlScoreItem(team_one_panel, "Bid amount", "-" + current_bid.ToString("000"));
                AddPnlScoreItem(team_one_panel, "New total score", "=" + new_total.ToString("000"));
            }

            // The non-bidding team always adds its points, kitty included, whatever happened to
            // the bidders.
            AddPnlScoreItem(team_two_panel, "Old total score", team_two_total_score.ToString("000"));

            int team_two_new_total = team_two_total_score + team_two_current_score;

            AddPnlScoreItem(team_two_panel, "Points won", "+" + team_two_current_score.ToString("000"));
            AddPnlScoreItem(team_two_panel, "New total score", "=" + team_two_new_total.ToString("000"));

        }
        else if (bid_winner_index == 1 || bid_winner_index == 3)
        {
            if (team_two_current_score >= current_bid)
            {
                AddPnlScoreItem(team_two_panel, "Made bid with", team_two_current_score.ToString("000"));
                AddPnlScoreItem(team_two_panel, string.Empty, string.Empty);

                AddPnlScoreItem(team_two_panel, "Old total score", team_two_total_score.ToString("000"));

                int new_total = team_two_total_score + team_two_current_score;

                AddPnlScoreItem(team_two_panel, "Points won", "+" + team_two_current_score.ToString("000"));
                AddPnlScoreItem(team_two_panel, "New total score", "=" + new_total.ToString("000"));
            }
            else
            {
                AddPnlScoreItem(team_two_panel, "Went set your bid", string.Empty);
                AddPnlScoreItem(team_two_panel, string.Empty, string.Empty);

                AddPnlScoreItem(team_two_panel, "Old total score", team_two_total_score.ToString("000"));

                int new_total = team_two_total_score - current_bid;

                AddPnlScoreItem(team_two_panel, "Bid amount", "-" + current_bid.ToString("000"));
                AddPnlScoreItem(team_two_panel, "New total score", "=" + new_total.ToString("000"));
            }

            AddPnlScoreItem(team_one_panel, "Old total score", team_one_total_score.ToString("000"));

            int team_one_new_total = team_one_total_score + team_one_current_score;

            AddPnlScoreItem(team_one_panel, "Points won", "+" + team_one_current_score.ToString("000"));
            AddPnlScoreItem(team_one_panel, "New total score", "=" + team_one_new_total.ToString("000"));
        }

        // Both labels are found by name under goPlayingUI.
        Text lblTeamOneScore = goPlayingUI.transform.FindChild("lblTeamOneScore").GetComponent<Text>();
        Text lblTeamTwoScore = goPlayingUI.transform.FindChild("lblTeamTwoScore").GetComponent<Text>();

        if (bid_winner_index == 0 || bid_winner_index == 2)
        {
            // Example: a bid of 120 gives 180 - 120 + 5 = 65, shown as the points to set for the
            // other team.
            int points_to_go = 180 - current_bid + 5;
            
            // The totals shown here are the old totals from the reply, not the new totals computed
            // for the score panel.
            lblTeamOneScore.text = "Team One" + Environment.NewLine + "Current Score: " + team_one_current_score + Environment.NewLine + "Total Score: " + team_one_total_score + Environment.NewLine + "Won bid for: " + current_bid;
            lblTeamTwoScore.text = "Team Two" + Environment.NewLine + "Current Score: " + team_two_current_score + Environment.NewLine + "Total Score: " + team_two_total_score + Environment.NewLine + "Points to set: " + points_to_go;
        }
        else if (bid_winner_index == 1 || bid_winner_index == 3)
        {
            int points_to_go = 180 - current_bid + 5;

            lblTeamOneScore.text = "Team One" + Environment.NewLine + "Current Score: " + team_one_current_score + Environment.NewLine + "Total Score: " + team_one_total_score + Environment.NewLine + "Points to set: " + points_to_go;
            lblTeamTwoScore.text = "Team Two" + Environment.NewLine + "Current Score: " + team_two_current_score + Environment.NewLine + "Total Score: " + team_two_total_score + Environment.NewLine + "Won bid for: " + current_bid;
        }        

        Debug.Log("Server.instance.game_state: " + Server.instance.game_state);
        Debug.Log("table.game_state: " + table.game_state);

        // Only when game_state changes is the stored state updated and the Tabletop asked for a
        // new hand and a refresh of its state UI.
        if (Server.instance.game_state != table.game_state)
        {
            Server.instance.game_state = table.game_state;
            tabletop.GetComponent<Tabletop>().RequestHand();
            tabletop.GetComponent<Tabletop>().UpdateGameStateUI(table);
        }

        Debug.Log("bid test 1: " + table.current_bid);

        // Primes the next bid: with no bid yet, the label shows 80 and last_player_bid is 0.
        // Otherwise, a table bid of 100, for example, shows 105 and stores 100, which
        // TabletopButtonEvents uses as the base for its decrease floor.
        if (table.current_bid == 0)
        {
            goPnlBid.transform.FindChild("lblCurrentBid").GetComponent<Text>().text = "80";
            // GameObject.Find only returns active objects, so an active object named
            // TabletopButtonEvents must exist in the scene.
            GameObject.Find("TabletopButtonEvents").GetComponent<TabletopButtonEvents>().last_player_bid = 0;
        }
        else
        {
            int new_current_bid = table.current_bid + 5;
            goPnlBid.transform.FindChild("lblCurrentBid").GetComponent<Text>().text = new_current_bid.ToString();
            GameObject.Find("TabletopButtonEvents").GetComponent<TabletopButtonEvents>().last_player_bid = table.current_bid;
        }        
    }

    void HidePnlCardZoneWinner()
    {
        Debug.Log("hidepnl Server.instance.is_round_over: " + Server.instance.is_round_over);

        // The flag is a string and must equal "true" exactly; any other value just hides the
        // panel.
        if (Server.instance.is_round_over == "true")
        {
            Debug.Log("round is over, requesting results");

            // Resetting the flag before the emit means a second hide does not request results
            // again. Clearing color_led leaves no led color for the follow-suit check in
            // pnlCardsDropZone.
            Server.instance.is_round_over = "false";

            Server.instance.color_led = string.Empty;

            // OnRoundResultsCallback is passed as the reply callback, so the results are handled
            // there.
            Server.instance.Manager.Socket.Emit("request round results", OnRoundResultsCallback, Server.instance.username, Server.instance.tableID);
        }
        
        // The panel hides in both cases, whether or not results were requested.
        gameObject.SetActive(false);
    }

    void FinishPlayedCardEvent()
    {

    }
}
