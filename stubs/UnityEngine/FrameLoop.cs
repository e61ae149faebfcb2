// Stand-in for Unity's player loop, which the host program (the example or a test) drives:
// Awake and OnEnable when a component is added, Start before its first Update, then each frame
// one physics step (FixedUpdate), Update and the coroutines, and OnDisable and OnDestroy when
// it is destroyed.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class FrameLoop
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();

        public static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);
            foreach (MonoBehaviour behaviour in Live())
            {
                if (!behaviour.started && !behaviour.destroyed && behaviour.isActiveAndEnabled)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            // Exactly one FixedUpdate runs per frame here, whatever deltaTime is, while Unity runs
            // it zero or more times a frame to keep pace with its fixed timestep.
            SendAll("FixedUpdate");
            SendAll("Update");
            foreach (Coroutine coroutine in _coroutines.ToArray())
            {
                coroutine.Step();
            }
            _coroutines.RemoveAll(c => c.finished);
        }

        public static void RunFrames(int count, float deltaTime)
        {
            for (int i = 0; i < count; i++)
            {
                RunFrame(deltaTime);
            }
        }

        /// <summary>
        /// The player window gains or loses focus: Unity sends OnApplicationFocus to every active
        /// script.
        /// </summary>
        public static void SetApplicationFocus(bool hasFocus)
        {
            foreach (MonoBehaviour behaviour in Live())
            {
                MethodInfo method = behaviour.GetType().GetMethod("OnApplicationFocus", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null);
                if (method != null && !behaviour.destroyed && behaviour.isActiveAndEnabled)
                {
                    method.Invoke(behaviour, new object[] { hasFocus });
                }
            }
        }

        /// <summary>Destroys every object, as Unity does when the player quits.</summary>
        public static void Quit()
        {
            // Unlike Unity, no OnApplicationQuit message is sent before the objects are destroyed.
            foreach (GameObject go in Objects.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null)
                {
                    Object.Destroy(go);
                }
            }
            _coroutines.Clear();
            Time.Reset();
        }

        internal static void Awaken(Component component)
        {
            // Awake is sent here even when the object is inactive, while Unity holds Awake back
            // until the object is first made active.
            Send(component, "Awake");
            if (component is Behaviour b && b.enabled && component.gameObject.activeInHierarchy)
            {
                Send(component, "OnEnable");
            }
        }

        internal static void Start(Coroutine coroutine)
        {
            coroutine.Step();
            if (!coroutine.finished)
            {
                _coroutines.Add(coroutine);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in _coroutines)
            {
                if (coroutine.owner == (object)owner)
                {
                    coroutine.Stop();
                }
            }
        }

        internal static void DestroyComponent(Component component)
        {
            if (component is Behaviour b && b.enabled && component.gameObject.activeInHierarchy)
            {
                Send(component, "OnDisable");
            }
            Send(component, "OnDestroy");
            if (component is MonoBehaviour mb)
            {
                StopCoroutines(mb);
            }
            component.destroyed = true;
            component.gameObject.components.Remove(component);
        }

        internal static void Send(Component component, string message)
        {
            for (System.Type type = component.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(component, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.LogException(e.InnerException);
                    }
                    return;
                }
            }
        }

        private static void SendAll(string message)
        {
            foreach (MonoBehaviour behaviour in Live())
            {
                if (!behaviour.destroyed && behaviour.isActiveAndEnabled)
                {
                    Send(behaviour, message);
                }
            }
        }

        private static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in Objects.ToArray())
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour mb)
                    {
                        live.Add(mb);
                    }
                }
            }
            return live;
        }
    }
}
