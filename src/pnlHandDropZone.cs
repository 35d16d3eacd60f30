/*
 * Drop zone for the player's hand, used to take cards back from the discard area. A card that
 * started outside the hand is reparented here and the hand is re-sorted. If the card came from
 * pnlDiscardCards, the remaining discards are re-sorted and that panel's send button is enabled
 * only at five cards. After every drop, the tint resets to translucent white (alpha 100 of 255).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class pnlHandDropZone : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
    public void OnDrop(PointerEventData eventData)
    {        
        if (Draggable.itemBeingDragged.transform.parent != this.transform)
        {
            Transform start_parent = Draggable.itemBeingDragged.GetComponent<Draggable>().startParent;
            
            List<Transform> cards = new List<Transform>();

            // A card whose start parent is pnlHand is not re-added or sorted here.
            if (Draggable.itemBeingDragged.GetComponent<Draggable>().startParent.name != "pnlHand")
            {
                cards.Add(Draggable.itemBeingDragged.transform);
                for (int i = 0; i < transform.childCount; i++)
                {
                    cards.Add(transform.GetChild(i));
                }

                Draggable.itemBeingDragged.transform.SetParent(transform, false);

                Tabletop.SortCards(cards, 97, -147);
            }

            // update the send discard button
            if (start_parent.name == "pnlDiscardCards")
            {
                // The card has already left the discard panel, so the count is one lower; for
                // example, five discards minus this one leaves four and disables the button.
                cards.Clear();

                for (int i = 0; i < start_parent.childCount; i++)
                {
                    cards.Add(start_parent.GetChild(i));
                }

                Tabletop.SortCards(cards, 100.0f, -150.0f);

                Transform panel_discard_ui = start_parent.parent.GetChild(1);
                Transform btn_send_discard = panel_discard_ui.GetChild(2);

                if (start_parent.childCount == 5)
                {
                    btn_send_discard.GetComponent<Button>().interactable = true;
                }
                else
                {
                    btn_send_discard.GetComponent<Button>().interactable = false;
                }
            }
        }

        GetComponent<Image>().color = new Color32(255, 255, 255, 100);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (Draggable.itemBeingDragged != null)
        {
            if (Draggable.itemBeingDragged.transform.parent != this.transform)
            {
                GetComponent<Image>().color = Color.green;
            }
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (Draggable.itemBeingDragged != null)
        {
            // Unlike pointer enter, exit resets the tint without checking the card's parent.
            GetComponent<Image>().color = new Color32(255, 255, 255, 100);
        }
    }
}
