using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in for the Unity engine's GameObject: a named object of the scene with a transform and
    /// components, found by name while active and sent messages by the host.
    /// </summary>
    public class GameObject : Object
    {
        private static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform();
            transform.gameObject = this;
            scene.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        /// <summary>
        /// Finds an object of the scene by name, among those that are active with all their
        /// parents.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in scene)
            {
                if (go.name == name && go.IsActiveInHierarchy())
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the method of that name, private or not, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                received |= Call(component, methodName);
            }
            if (!received)
            {
                throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>
        /// Called by the host when it loads a new scene: the objects of the old one are gone.
        /// </summary>
        public static void UnloadScene()
        {
            scene.Clear();
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
            copy.activeSelf = activeSelf;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.SetParent(parent);
            foreach (Component component in components)
            {
                copy.Attach(component.Copy());
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.Copy(copy.transform);
            }
            return copy;
        }

        internal void RemoveFromScene()
        {
            scene.Remove(this);
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.RemoveFromScene();
            }
        }

        private bool IsActiveInHierarchy()
        {
            return activeSelf && (transform.parent == null || transform.parent.gameObject.IsActiveInHierarchy());
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
        }

        private static bool Call(Component component, string method_name)
        {
            MethodInfo method = component.GetType().GetMethod(method_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
            {
                return false;
            }
            method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            return true;
        }
    }
}
