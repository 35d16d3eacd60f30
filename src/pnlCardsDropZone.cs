/*
 * Drop zone for playing a card to the table. A card dropped from elsewhere is checked against the
 * follow-suit rule, using the shared color_led and current_trump_color, with suite "R" counted as
 * the trump color. A breach shows an animated alert; otherwise the card is sent as JSON in "player
 * played card". The card is not reparented here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using BestHTTP.SocketIO;
using LitJson;


public class pnlCardsDropZone : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject pnlHand;
    public GameObject pnlAlert;
    public GameObject tabletop;

    public void OnDrop(PointerEventData eventData)
    {        
        if (Draggable.itemBeingDragged.transform.parent != this.transform)
        {
            bool hasColor = false;
            CardInfo item_being_dragged_card_info = Draggable.itemBeingDragged.GetComponent<CardInfo>();
            string current_drop_card_suite = item_being_dragged_card_info.card_suite;

            // Example: with Blue led and Red as trump, an "R" card counts as Red, and if any hand
            // card counts as Blue the play is refused.
            if (current_drop_card_suite == "R")
            {
                current_drop_card_suite = Server.instance.current_trump_color;
            }

            // An empty color_led means nothing has been led, so any card may be played;
            // pnlCardZoneWinner clears it when it requests round results.
            if (Server.instance.color_led != string.Empty)
            {
                if (current_drop_card_suite != Server.instance.color_led)
                {
                    for (int i = 0; i < pnlHand.transform.childCount; i++)
                    {
                        CardInfo card_info = pnlHand.transform.GetChild(i).GetComponent<CardInfo>();
                        string card_suite = card_info.card_suite;

                        if (card_suite == "R")
                        {
                            card_suite = Server.instance.current_trump_color;
                        }

                        if (card_suite == Server.instance.color_led)
                        {
                            hasColor = true;
                        }
                    }
                }
            }
            
            if (hasColor)
            {
                // The alert text is child 0 of pnlAlert, and Play() runs its default animation.
                pnlAlert.SetActive(true);
                pnlAlert.transform.GetChild(0).GetComponent<Text>().text = "You must play the color led";
                pnlAlert.GetComponent<Animation>().Play();
            }
            else
            {
                // take CardInfo from Item being dragged
                // convert to a card object so we can jsonigy it and send to the server
                // send "player played card" to the server

                CardInfo item_being_dragged = Draggable.itemBeingDragged.GetComponent<CardInfo>();

                // The Card keeps the raw suite, so an "R" card is sent as "R", not as the trump
                // color.
                Card c = new Card();
                c.card_name = item_being_dragged.card_name;
                c.card_suite = item_being_dragged.card_suite;
                c.card_value = item_being_dragged.card_value;
                c.card_index = item_being_dragged.card_index;

                string card_as_json = JsonMapper.ToJson(c);

                Server.instance.Manager.Socket.Emit("player played card", Server.instance.username, card_as_json, Server.instance.tableID);
            }
        }        
    }

    void OnPlayePlayedCardCallback(Socket socket, Packet originalPacket, params object[] args)
    {
        Debug.Log("OnPlayePlayedCardCallback");
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (Draggable.itemBeingDragged != null)
        {
            if (Draggable.itemBeingDragged.transform.parent != this.transform)
            {
            }
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (Draggable.itemBeingDragged != null)
        {
            if (Draggable.itemBeingDragged.transform.parent != this.transform)
            {
            }
        }
    }
}
