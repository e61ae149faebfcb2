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
            return new TaskRoutine(_runner.StartCoroutine(task));
        }

        private sealed class RunnerBehaviour : UnityEngine.MonoBehaviour
        {
        }

        private sealed class TaskRoutine : ITaskRoutine
        {
            private readonly UnityEngine.Coroutine _coroutine;

            public TaskRoutine(UnityEngine.Coroutine coroutine)
            {
                _coroutine = coroutine;
            }

            public void Stop()
            {
                _coroutine.Stop();
            }
        }
    }
}
