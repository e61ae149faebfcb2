// Stand-in for UnityEngine.Coroutine and its yield instructions: a routine that advances once a
// frame; `yield return null` waits a frame, WaitForSeconds waits on Time.time, a yielded
// IEnumerator runs nested and a yielded Coroutine is waited for. An exception thrown in a step is
// logged, as Unity's player loop logs it, and ends the routine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        private float _resumeAt;
        private Coroutine _waitingFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            _stack.Push(routine);
        }

        internal bool finished
        {
            get { return _stack.Count == 0; }
        }

        internal void Stop()
        {
            _stack.Clear();
        }

        internal void Step()
        {
            if (Time.time < _resumeAt || (_waitingFor != null && !_waitingFor.finished))
            {
                return;
            }
            _waitingFor = null;
            while (_stack.Count > 0)
            {
                IEnumerator top = _stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                    _stack.Clear();
                    return;
                }
                if (!moved)
                {
                    _stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    _stack.Push(nested);
                    continue;
                }
                if (current is WaitForSeconds wait)
                {
                    _resumeAt = Time.time + wait.seconds;
                }
                else if (current is Coroutine other)
                {
                    _waitingFor = other;
                }
                return;
            }
        }
    }
}
