namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Stand-in for the Unity engine's handler called when the pointer leaves the object.
    /// </summary>
    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
