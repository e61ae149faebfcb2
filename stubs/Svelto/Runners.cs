// Stand-ins for Svelto.Tasks' runner plumbing: the queue that hands tasks to a runner, and the
// MonoBehaviour whose coroutines advance on the physics step.
using System.Collections;
using System.Collections.Generic;

namespace Svelto.DataStructures
{
    public sealed class ThreadSafeQueue<T>
    {
        private readonly Queue<T> _queue = new Queue<T>();

        public void Enqueue(T item)
        {
            lock (_queue)
            {
                _queue.Enqueue(item);
            }
        }

        public void DequeueAllInto(List<T> list)
        {
            lock (_queue)
            {
                while (_queue.Count > 0)
                {
                    list.Add(_queue.Dequeue());
                }
            }
        }
    }
}

namespace Svelto.Tasks.Internal
{
    public sealed class RunnerBehaviourPhysic : UnityEngine.MonoBehaviour
    {
        private readonly List<IEnumerator> _coroutines = new List<IEnumerator>();

        public void StartCoroutinePhysic(IEnumerator routine)
        {
            _coroutines.Add(routine);
        }

        private void FixedUpdate()
        {
            for (int i = 0; i < _coroutines.Count; i++)
            {
                if (!_coroutines[i].MoveNext())
                {
                    _coroutines.RemoveAt(i--);
                }
            }
        }
    }
}
