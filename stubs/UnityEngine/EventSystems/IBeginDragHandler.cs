namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Stand-in for the Unity engine's handler called when a drag of the object begins.
    /// </summary>
    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }
}
