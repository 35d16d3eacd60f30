namespace UnityEngine.UI
{
    /// <summary>
    /// Stand-in for the Unity engine's UI button; the host calls its handlers.
    /// </summary>
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
