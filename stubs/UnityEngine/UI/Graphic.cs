namespace UnityEngine.UI
{
    /// <summary>
    /// Stand-in for the Unity engine's UI graphic: something drawn in a colour, white by default.
    /// </summary>
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
