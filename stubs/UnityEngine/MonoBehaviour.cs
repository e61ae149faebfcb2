// Stand-in for UnityEngine.MonoBehaviour: a script component whose messages (Awake, OnEnable,
// Start, Update, OnDisable, OnDestroy) and coroutines FrameLoop runs, as Unity's player loop would.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            FrameLoop.Start(coroutine);
            return coroutine;
        }
    }
}
