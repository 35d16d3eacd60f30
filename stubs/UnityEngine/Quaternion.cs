namespace UnityEngine
{
    /// <summary>
    /// Stand-in for the Unity engine's rotation; nothing here is rotated, so it holds only
    /// identity.
    /// </summary>
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }
}
