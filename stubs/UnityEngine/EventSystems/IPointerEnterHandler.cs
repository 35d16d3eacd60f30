namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Stand-in for the Unity engine's handler called when the pointer enters the object.
    /// </summary>
    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
