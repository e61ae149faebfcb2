// Stand-in for UnityEngine.Object: the base of everything the engine owns. A destroyed object
// compares equal to null, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Destroy marks a plain object, one that is neither GameObject nor Component, destroyed at
    /// once, so it compares equal to null in the same frame; Unity destroys only after the current
    /// Update loop. DontDestroyOnLoad does nothing here, while Unity keeps its target across scene
    /// loads.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public int GetInstanceID()
        {
            return GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.DestroyAll();
            }
            else if (obj is Component c && !c.destroyed)
            {
                FrameLoop.DestroyComponent(c);
            }
            else if (obj != null)
            {
                obj.destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go)
            {
                return (T)(Object)go.Clone(null);
            }
            if (original is Component c)
            {
                return (T)(Object)c.gameObject.Clone(null).GetComponent(c.GetType());
            }
            return (T)original.MemberwiseClone();
        }

        internal Object CloneComponent()
        {
            return (Object)MemberwiseClone();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in FrameLoop.Objects)
            {
                found.AddRange(go.components.FindAll(c => c is T).ConvertAll(c => (T)(Object)c));
            }
            return found.ToArray();
        }

        public static Object FindObjectOfType(System.Type type)
        {
            foreach (GameObject go in FrameLoop.Objects)
            {
                Component c = go.GetComponent(type);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }
    }
}
