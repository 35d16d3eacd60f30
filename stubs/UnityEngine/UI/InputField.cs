namespace UnityEngine.UI
{
    /// <summary>
    /// Stand-in for the Unity engine's UI text field.
    /// </summary>
    public class InputField : MonoBehaviour
    {
        public string text = string.Empty;
    }
}
