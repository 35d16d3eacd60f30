/*
 * Handles the tabletop's button clicks: opening, closing and sending chat, stepping the bid,
 * passing, placing a bid, leaving, closing the score panel and discarding. Bid stepping reads and
 * rewrites the lblCurrentBid label text in steps of 5, between a floor derived from
 * last_player_bid and the ceiling maximum_bid. Placing a bid emits that label text as it stands.
 * Every action that reaches the server goes through Server.instance.Manager.Socket.Emit with the
 * shared username and tableID. Discard copies the CardInfo on each child of the hand and discard
 * panels into Card objects and sends them as JSON.
 */
using UnityEngine;
using UnityEngine.UI;
using BestHTTP.SocketIO;
using LitJson;
using System.Collections.Generic;

public class TabletopButtonEvents : MonoBehaviour
{
    /// <summary>
    /// Highest bid placed so far, written by pnlCardZoneWinner after the round results arrive; a
    /// value of 0 means no bid yet and sets the decrease floor to 80.
    /// </summary>
    public int last_player_bid = 0;
    public GameObject pnlHand;
    public GameObject pnlDiscardCards;
    public GameObject pnlScores;
    public GameObject imgFrameChat;
    public GameObject pnlMoreOptions;
    public GameObject btnMoreOptions;
    public Dropdown drpTrumpColor;
    public InputField txtChatMessage;
    public Button btnLeave;
    /// <summary>
    /// Upper limit for btnIncreaseBid; any step that would pass it is ignored.
    /// </summary>
    public int maximum_bid = 180;

    // Use this for initialization
    void Start ()
    {
        
    }
	
    // Update is called once per frame
    void Update()
    {
       
    }

    public void btnCloseChat_OnClick()
    {
        imgFrameChat.SetActive(false);
    }

    public void btnChat_OnClick()
    {
        imgFrameChat.SetActive(true);

        pnlMoreOptions.GetComponent<Animation>().Play("pnlMoreOptions_slide_in");
        // As well as showing chat, this plays the slide-in animation and clears the triggered flag
        // on the btnMoreOptions component.
        btnMoreOptions.GetComponent<btnMoreOptions>().triggered = false;
    }

    public void btnSendMessage_OnClick()
    {
        // Sends the input text as it is, even when empty, and then clears the field.
        Server.instance.Manager.Socket.Emit("table new message", Server.instance.username, txtChatMessage.text, Server.instance.tableID);
        txtChatMessage.text = string.Empty;
    }

    public void btnPassBid_OnClick()
    {
        // A pass is sent as the string "-1" in the same "place bid" event that carries a real bid.
        string bid_amount = "-1";

        Server.instance.Manager.Socket.Emit("place bid", Server.instance.tableID, Server.instance.username, bid_amount);
    }

    public void btnDecreaseBid_OnClick()
    {
        // int.Parse throws if the label text is not a plain integer.
        int current_bid_amount = int.Parse(GameObject.Find("lblCurrentBid").GetComponent<UnityEngine.UI.Text>().text);
        int last_bid_amount = last_player_bid;
        // The floor is 80 when nobody has bid, otherwise the last bid plus 5. For example,
        // last_player_bid 100 gives 105, so a label of 110 drops to 105 and a label of 105 stays
        // put.
        if (last_bid_amount == 0)
        {
            last_bid_amount = 80;
        }
        else
        {
            last_bid_amount += 5;
        }

        if (current_bid_amount - 5 >= last_bid_amount)
        {
            current_bid_amount -= 5;
            GameObject.Find("lblCurrentBid").GetComponent<UnityEngine.UI.Text>().text = current_bid_amount.ToString();
        }        
    }

    public void btnIncreaseBid_OnClick()
    {
        int current_bid_amount = int.Parse(GameObject.Find("lblCurrentBid").GetComponent<UnityEngine.UI.Text>().text);
        // Example: 175 becomes 180, while 180 stays as it is because 185 exceeds maximum_bid.
        if (current_bid_amount + 5 <= maximum_bid)
        {
            current_bid_amount += 5;
            GameObject.Find("lblCurrentBid").GetComponent<UnityEngine.UI.Text>().text = current_bid_amount.ToString();
        }        
    }

    public void btnPlaceBid_OnClick()
    {
        string bid_amount = GameObject.Find("lblCurrentBid").GetComponent<UnityEngine.UI.Text>().text;
        // The trimmed label text is sent as a string and never parsed, so the server receives
        // whatever the label shows.
        bid_amount = bid_amount.Trim();

        Server.instance.Manager.Socket.Emit("place bid", Server.instance.tableID, Server.instance.username, bid_amount);

        Debug.Log(bid_amount);
    }

    public void btnLeave_OnClick()
    {
        // The button is disabled before the emit, so later clicks do nothing until interactable is
        // set back.
        btnLeave.interactable = false;
        Server.instance.Manager.Socket.Emit("leave table", Server.instance.username, Server.instance.tableID);
    }

    public void btnCloseScores_OnClick()
    {
        pnlScores.SetActive(false);
    }

    public void btnDiscard_OnClick()
    {
        // Nothing happens at all when either panel reference is unset. When dropdown index 0 is
        // still selected, no trump counts as chosen and only a log line is written.
        if (pnlHand != null && pnlDiscardCards != null)
        {
            // make sure user has selected a trump color
            if (drpTrumpColor.value > 0)
            {
                // Copies the four CardInfo fields of each hand child, in sibling order, into plain
                // Card objects that LitJson can serialize.
                List<Card> playerHand = new List<Card>();

                for (int i = 0; i < pnlHand.transform.childCount; i++)
                {
                    Card ci = new Card();
                    ci.card_name = pnlHand.transform.GetChild(i).GetComponent<CardInfo>().card_name;
                    ci.card_suite = pnlHand.transform.GetChild(i).GetComponent<CardInfo>().card_suite;
                    ci.card_value = pnlHand.transform.GetChild(i).GetComponent<CardInfo>().card_value;
                    ci.card_index = pnlHand.transform.GetChild(i).GetComponent<CardInfo>().card_index;

                    playerHand.Add(ci);
                }

                List<Card> discardCards = new List<Card>();

                for (int i = 0; i < pnlDiscardCards.transform.childCount; i++)
                {
                    Card ci = new Card();
                    ci.card_name = pnlDiscardCards.transform.GetChild(i).GetComponent<CardInfo>().card_name;
                    ci.card_suite = pnlDiscardCards.transform.GetChild(i).GetComponent<CardInfo>().card_suite;
                    ci.card_value = pnlDiscardCards.transform.GetChild(i).GetComponent<CardInfo>().card_value;
                    ci.card_index = pnlDiscardCards.transform.GetChild(i).GetComponent<CardInfo>().card_index;

                    discardCards.Add(ci);
                }

                string player_hand_as_json = JsonMapper.ToJson(playerHand);
                string discard_as_json = JsonMapper.ToJson(discardCards);
                // The dropdown's displayed caption text is sent as the trump, not its index.
                string trump_card = drpTrumpColor.captionText.text;

                // The argument order is username, tableID, then the JSON payloads, whereas "place
                // bid" sends tableID first.
                Server.instance.Manager.Socket.Emit("discard", Server.instance.username, Server.instance.tableID, player_hand_as_json, discard_as_json, trump_card);
            }
            else
            {
                Debug.Log("You must choose a trump color");
            }
        }
    }
}
