namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Stand-in for the Unity engine's handler called when a drag of the object ends.
    /// </summary>
    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
