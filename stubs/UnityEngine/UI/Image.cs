namespace UnityEngine.UI
{
    /// <summary>
    /// Stand-in for the Unity engine's UI image; there is no art here, only its colour.
    /// </summary>
    public class Image : Graphic
    {
    }
}
