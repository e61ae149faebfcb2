// Stand-ins for the Svelto contracts that the game's interfaces name: entity components and
// dispatchers, and tasks.
namespace Svelto.ES.Legacy
{
    public interface IComponent
    {
    }

    /// <summary>The context that the systems' components are added to.</summary>
    public interface IEntitySystemContext
    {
        void AddComponent(IComponent component);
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

        /// <summary>What the routine runs when it is started.</summary>
        ITaskRoutine SetEnumeratorProvider(System.Func<System.Collections.IEnumerator> provider);

        void Start(System.Action<System.Exception> onFail, System.Action onStop);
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

    /// <summary>
    /// Tasks that run side by side: each step advances every unfinished task, and the collection
    /// runs until all of them have finished.
    /// </summary>
    public sealed class ParallelTaskCollection : IEnumerator
    {
        private readonly System.Collections.Generic.List<IEnumerator> _tasks = new System.Collections.Generic.List<IEnumerator>();

        public ParallelTaskCollection Add(IEnumerator task)
        {
            _tasks.Add(task);
            return this;
        }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            _tasks.RemoveAll(task => !task.MoveNext());
            return _tasks.Count > 0;
        }

        public void Reset()
        {
            _tasks.Clear();
        }
    }
}
