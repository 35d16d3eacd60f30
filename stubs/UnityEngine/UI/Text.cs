namespace UnityEngine.UI
{
    /// <summary>
    /// Stand-in for the Unity engine's UI label.
    /// </summary>
    public class Text : Graphic
    {
        public string text = string.Empty;
    }
}
