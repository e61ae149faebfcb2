// Stand-ins for the Svelto contracts that the game's interfaces name: entity components and
// dispatchers, and tasks.
namespace Svelto.ES.Legacy
{
    public interface IComponent
    {
    }
}

namespace Svelto.ECS.Legacy
{
    /// <summary>Calls its subscribers with its sender and the value dispatched.</summary>
    public class Dispatcher<TSender, TValue>
    {
        private readonly TSender _sender;

        public Dispatcher()
        {
        }

        public Dispatcher(TSender sender)
        {
            _sender = sender;
        }

        public event System.Action<TSender, TValue> subscribers;

        public void Dispatch(ref TValue value)
        {
            if (subscribers != null)
            {
                subscribers(_sender, value);
            }
        }
    }
}

namespace Svelto.ECS
{
    public class DispatchOnSet<T>
    {
    }

    public class DispatchOnChange<T> : DispatchOnSet<T>
    {
    }
}

namespace Svelto.Tasks
{
    using System.Collections;

    public interface IAbstractTask
    {
    }

    public interface ITask : IAbstractTask
    {
    }

    public interface ITaskRoutine
    {
        void Stop();
    }

    /// <summary>A task that its runner advances one step at a time.</summary>
    public sealed class PausableTask : IEnumerator
    {
        private readonly IEnumerator _task;

        public PausableTask(IEnumerator task)
        {
            _task = task;
        }

        public object Current
        {
            get { return _task.Current; }
        }

        public bool MoveNext()
        {
            return _task.MoveNext();
        }

        public void Reset()
        {
            _task.Reset();
        }
    }

    public sealed class ParallelTaskCollection
    {
    }
}
