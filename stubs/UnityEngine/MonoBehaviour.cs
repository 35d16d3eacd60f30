namespace UnityEngine
{
    /// <summary>
    /// Stand-in for the Unity engine's MonoBehaviour, the base of every script.
    /// </summary>
    public class MonoBehaviour : Component
    {
    }
}
