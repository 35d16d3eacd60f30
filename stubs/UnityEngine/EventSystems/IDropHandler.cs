namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Stand-in for the Unity engine's handler called on the object that a dragged one is dropped on.
    /// </summary>
    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }
}
