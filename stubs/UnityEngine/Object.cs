using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in for the Unity engine's base object: its name, copying a prefab, and destroying an
    /// object at the end of the frame, which the host ends.
    /// </summary>
    public class Object
    {
        private static readonly List<GameObject> destroyed_this_frame = new List<GameObject>();

        public virtual string name { get; set; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Copy(null);
            copy.transform.localPosition = position;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            destroyed_this_frame.Add((GameObject)obj);
        }

        /// <summary>
        /// Called by the host, as the engine does after each frame: the objects destroyed during
        /// the frame leave the scene.
        /// </summary>
        public static void EndFrame()
        {
            foreach (GameObject go in destroyed_this_frame)
            {
                go.transform.SetParent(null);
                go.RemoveFromScene();
            }
            destroyed_this_frame.Clear();
        }
    }
}
