// Stand-in for UnityEngine.GameObject: a named holder of components, always with a Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool _active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            FrameLoop.Objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public int layer { get; set; }

        public bool activeSelf
        {
            get { return _active; }
        }

        public bool activeInHierarchy
        {
            get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (_active == value)
            {
                return;
            }
            // Only this object's own enabled behaviours get OnEnable or OnDisable, and their
            // coroutines keep running; Unity also messages the behaviours on children whose active
            // state changes, and it stops coroutines on deactivation.
            _active = value;
            foreach (Component c in components.ToArray())
            {
                if (c is Behaviour b && b.enabled)
                {
                    FrameLoop.Send(b, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        /// <summary>The first active GameObject with the name, or null.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in FrameLoop.Objects)
            {
                // The name must match exactly; Unity's Find also takes a path with '/' separators.
                if (go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            return component;
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            FrameLoop.Awaken(component);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] found = GetComponentsInChildren<T>(includeInactive);
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(found, includeInactive);
            }
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.layer = layer;
            copy._active = _active;
            copy.transform.CopyFrom(transform);
            copy.transform.SetParent(parent);
            for (int i = 1; i < components.Count; i++)
            {
                // Each copied component gets Awake as it is attached, before the later components
                // and the children exist; Unity wakes them only after the whole copy is built.
                copy.Attach((Component)components[i].CloneComponent());
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }

        internal void DestroyAll()
        {
            if (destroyed)
            {
                return;
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyAll();
            }
            transform.SetParent(null);
            for (int i = components.Count - 1; i >= 0; i--)
            {
                FrameLoop.DestroyComponent(components[i]);
            }
            destroyed = true;
            FrameLoop.Objects.Remove(this);
        }
    }
}
