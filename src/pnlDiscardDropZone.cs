/*
 * Drop zone for the discard area, which must hold exactly five cards before the discard can be
 * sent. A drop from another parent moves the card in and re-sorts both this panel and the hand
 * through Tabletop.SortCards. The send button is enabled only at five cards. Pointer enter tints
 * the zone green, or red with a warning label when the panel is full, and pointer exit clears
 * both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class pnlDiscardDropZone : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject pnlHand;

    public void OnDrop(PointerEventData eventData)
    {
        Transform panel_discard_parent = transform;
        // OnDrop reaches the UI by sibling index (child 1 of the parent, then its children 1 and
        // 2), while the pointer handlers look up pnlDiscardUI and lblDiscardText by name, so both
        // layouts must agree.
        Transform panel_discard_ui = transform.parent.GetChild(1);
        Transform label_discard_text = panel_discard_ui.GetChild(1);
        Transform btn_send_discard = panel_discard_ui.GetChild(2);

        // A full panel refuses the drop with only a log line, and the dragged card is not moved
        // here.
        if (panel_discard_parent.childCount == 5)
        {
            Debug.Log("you must discard a kiddy card");
        }
        else if (Draggable.itemBeingDragged.transform.parent != this.transform)
        {
            List<Transform> cards = new List<Transform>();

            // The dragged card goes first in the list, ahead of the cards already here, before
            // sorting.
            cards.Add(Draggable.itemBeingDragged.transform);
            for (int i = 0; i < panel_discard_parent.childCount; i++)
            {
                cards.Add(panel_discard_parent.GetChild(i));
            }

            // SetParent without a second argument keeps the card's world position until SortCards
            // places it.
            Draggable.itemBeingDragged.transform.SetParent(transform);

            Tabletop.SortCards(cards, 100.0f, -150.0f);

            cards.Clear();

            Transform player_hand_transform = pnlHand.transform;
            for (int i = 0; i < player_hand_transform.childCount; i++)
            {
                cards.Add(player_hand_transform.GetChild(i));
            }

            Tabletop.SortCards(cards, 97, -147);            
        }

        GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        label_discard_text.gameObject.SetActive(false);

        // Example: four cards plus this drop makes five and enables the button; any other count
        // disables it.
        if (panel_discard_parent.childCount == 5)
        {
            btn_send_discard.GetComponent<Button>().interactable = true;
        }
        else
        {
            btn_send_discard.GetComponent<Button>().interactable = false;
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (Draggable.itemBeingDragged != null)
        {
            if (Draggable.itemBeingDragged.transform.parent != this.transform)
            {
                Transform panel_discard_parent = transform;
                Transform panel_discard_ui = transform.parent.FindChild("pnlDiscardUI");
                Transform label_discard_text = panel_discard_ui.FindChild("lblDiscardText");

                if (panel_discard_parent.childCount == 5)
                {
                    GetComponent<Image>().color = Color.red;
                    label_discard_text.gameObject.SetActive(true);
                }
                else
                {
                    GetComponent<Image>().color = Color.green;
                }

                
            }
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (Draggable.itemBeingDragged != null)
        {
            if (Draggable.itemBeingDragged.transform.parent != this.transform)
            {
                Transform panel_discard_ui = transform.parent.FindChild("pnlDiscardUI");
                Transform label_discard_text = panel_discard_ui.FindChild("lblDiscardText");
                GetComponent<Image>().color = new Color32(255, 255, 255, 0);
                label_discard_text.gameObject.SetActive(false);
            }
        }
    }
}
