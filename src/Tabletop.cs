using System.Collections.Generic;
using UnityEngine;
using BestHTTP.SocketIO;
using LitJson;

/// <summary>
/// The table: deals the player's hand from the server, lays out rows of cards, and shows the
/// panels of the game's state.
/// </summary>
public class Tabletop : MonoBehaviour
{
    public GameObject pnlHand;
    public GameObject pnlBid;
    public GameObject pnlDiscard;
    public GameObject prefCard;

    void Start()
    {
        RequestHand();
    }

    /// <summary>
    /// Orders the cards by suite, then by value, in their parent and on screen: card i is laid
    /// at (i * x_step, y).
    /// </summary>
    public static void SortCards(List<Transform> cards, float x_step, float y)
    {
        cards.Sort(CompareCards);
        for (int i = 0; i < cards.Count; i++)
        {
            cards[i].SetSiblingIndex(i);
            cards[i].localPosition = new Vector3(i * x_step, y, 0);
        }
    }

    static int CompareCards(Transform card_one, Transform card_two)
    {
        CardInfo card_one_info = card_one.GetComponent<CardInfo>();
        CardInfo card_two_info = card_two.GetComponent<CardInfo>();
        int by_suite = string.CompareOrdinal(card_one_info.card_suite, card_two_info.card_suite);

        return by_suite != 0 ? by_suite : card_one_info.card_value.CompareTo(card_two_info.card_value);
    }

    public void RequestHand()
    {
        Server.instance.Manager.Socket.Emit("request hand", OnRequestHandCallback, Server.instance.username, Server.instance.tableID);
    }

    void OnRequestHandCallback(Socket socket, Packet originalPacket, params object[] args)
    {
        // The player's cards are the reply's first element.
        JsonData j = JsonMapper.ToObject(originalPacket.ToString());
        List<Card> hand = JsonMapper.ToObject<List<Card>>(j[0].ToJson());

        for (int i = 0; i < pnlHand.transform.childCount; i++)
        {
            Destroy(pnlHand.transform.GetChild(i).gameObject);
        }

        List<Transform> cards = new List<Transform>();

        foreach (Card card in hand)
        {
            GameObject go_card = (GameObject)Instantiate(prefCard, new Vector3(0, 0, 0), Quaternion.identity);
            go_card.transform.SetParent(pnlHand.transform, false);
            pnlCardZoneWinner.AssignCardValues(go_card.transform, card);
            cards.Add(go_card.transform);
        }

        SortCards(cards, 97, -147);
    }

    /// <summary>
    /// Shows the bid panel only while bidding and the discard panel only while discarding.
    /// </summary>
    public void UpdateGameStateUI(Table table)
    {
        pnlBid.SetActive(table.game_state == "bidding");
        pnlDiscard.SetActive(table.game_state == "discarding");
    }
}
