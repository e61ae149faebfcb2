/*
 * Task runner whose queue, flushing operation and running-task info are static, so every instance
 * feeds one shared queue. The static constructor adds a RunnerBehaviourPhysic component to the
 * shared host object and starts a single coroutine there that processes that queue.
 * NumberOfRunningTasks reads the shared running count, and OnRun adds nothing of its own.
 */
using Svelto.DataStructures;
using Svelto.Tasks;
using Svelto.Tasks.Internal;
using UnityEngine;

internal sealed class PhysicTaskRunner : MonoRunner
{
    private static readonly ThreadSafeQueue<PausableTask> s_taskQueue;
    private static readonly MonoRunner.FlushingOperation s_flushingOperation;
    private static readonly MonoRunner.RunningTasksInfo s_runningInfo;

    static PhysicTaskRunner()
    {
        s_taskQueue = new ThreadSafeQueue<PausableTask>();
        s_flushingOperation = new MonoRunner.FlushingOperation();
        s_runningInfo = new MonoRunner.RunningTasksInfo();
        // The host object is created only if none exists yet, and it is kept alive across scene
        // loads.
        if (MonoRunner.HostObject == null)
        {
            MonoRunner.HostObject = new GameObject(StringTable2.GetString(302721414));
            Object.DontDestroyOnLoad(MonoRunner.HostObject);
        }
        // Working list for the tasks being processed, created with room for 3.
        FasterList<PausableTask> coroutines = new FasterList<PausableTask>(3);
        RunnerBehaviourPhysic runnerBehaviour = MonoRunner.HostObject.AddComponent<RunnerBehaviourPhysic>();
        runnerBehaviour.StartCoroutinePhysic(MonoRunner.ProcessTasks(s_taskQueue, coroutines, s_flushingOperation, s_runningInfo, null));
    }

    public override int NumberOfRunningTasks
    {
        get
        {
            return s_runningInfo.RunningCount;
        }
    }

    protected override ThreadSafeQueue<PausableTask> GetTaskQueue()
    {
        return s_taskQueue;
    }

    protected override MonoRunner.FlushingOperation GetFlushingOperation()
    {
        return s_flushingOperation;
    }

    protected override void OnRun()
    {
    }
}
