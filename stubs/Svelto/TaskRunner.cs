// Stand-in for Svelto.Tasks' TaskRunner: runs each task as a coroutine of its own runner object,
// one step a frame; the routine it hands back stops the task.
using System;
using System.Collections;

namespace Svelto.Tasks
{
    public sealed class TaskRunner
    {
        public static readonly TaskRunner Instance = new TaskRunner();

        private RunnerBehaviour _runner;

        public ITaskRoutine Run(Func<IEnumerator> task)
        {
            return Run(task());
        }

        public ITaskRoutine Run(IEnumerator task)
        {
            if (_runner == null)
            {
                _runner = new UnityEngine.GameObject("Svelto.Tasks.TaskRunner").AddComponent<RunnerBehaviour>();
            }
            return new TaskRoutine(this, _runner.StartCoroutine(task));
        }

        /// <summary>A routine that runs once it is given its task and started.</summary>
        public ITaskRoutine AllocateNewTaskRoutine()
        {
            return new TaskRoutine(this, null);
        }

        private sealed class RunnerBehaviour : UnityEngine.MonoBehaviour
        {
        }

        private sealed class TaskRoutine : ITaskRoutine
        {
            private readonly TaskRunner _taskRunner;
            private UnityEngine.Coroutine _coroutine;
            private Func<IEnumerator> _provider;

            public TaskRoutine(TaskRunner taskRunner, UnityEngine.Coroutine coroutine)
            {
                _taskRunner = taskRunner;
                _coroutine = coroutine;
            }

            public void Stop()
            {
                if (_coroutine != null)
                {
                    _coroutine.Stop();
                }
            }

            public ITaskRoutine SetEnumeratorProvider(Func<IEnumerator> provider)
            {
                _provider = provider;
                return this;
            }

            public void Start(Action<Exception> onFail, Action onStop)
            {
                Stop();
                _coroutine = ((TaskRoutine)_taskRunner.Run(_provider()))._coroutine;
            }
        }
    }
}
