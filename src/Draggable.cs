using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Lets a card be dragged between the hand, the kitty and the table; the drop zones read which
/// card is dragged and where it came from.
/// </summary>
public class Draggable : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    public static GameObject itemBeingDragged;
    public Transform startParent;

    public void OnBeginDrag(PointerEventData eventData)
    {
        itemBeingDragged = gameObject;
        startParent = transform.parent;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        itemBeingDragged = null;
    }
}
