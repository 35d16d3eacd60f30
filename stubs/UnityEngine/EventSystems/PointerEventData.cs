namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Stand-in for the Unity engine's pointer event; the scripts read nothing from it.
    /// </summary>
    public class PointerEventData
    {
    }
}
