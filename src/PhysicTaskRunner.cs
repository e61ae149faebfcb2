using Svelto.DataStructures;
using Svelto.Tasks;
using Svelto.Tasks.Internal;
using UnityEngine;

/// <summary>
/// Task runner whose queued tasks are driven by a coroutine on the physics step.
/// </summary>
internal sealed class PhysicTaskRunner : sz
{
    private static readonly ThreadSafeQueue<PausableTask> s_taskQueue;
    private static readonly sz.td s_flushingOperation;
    private static readonly sz.tc s_runningInfo;

    /// <summary>
    /// Queue, flushing state and running info are static, so every instance shares one runner.
    /// </summary>
    static PhysicTaskRunner()
    {
        s_taskQueue = new ThreadSafeQueue<PausableTask>();
        s_flushingOperation = new sz.td();
        s_runningInfo = new sz.tc();
        // A shared host object is created on first use and survives scene loads, so the coroutine
        // is not stopped by a level change.
        if (sz.jqc == null)
        {
            sz.jqc = new GameObject(StringTable2.GetString(302721414));
            Object.DontDestroyOnLoad(sz.jqc);
        }
        // Initial capacity of three for the running coroutine list.
        FasterList<PausableTask> coroutines = new FasterList<PausableTask>(3);
        RunnerBehaviourPhysic runnerBehaviour = sz.jqc.AddComponent<RunnerBehaviourPhysic>();
        runnerBehaviour.StartCoroutinePhysic(sz.jqf(s_taskQueue, coroutines, s_flushingOperation, s_runningInfo, null));
    }

    public override int numberOfRunningTasks
    {
        get
        {
            return s_runningInfo.jrm;
        }
    }

    protected override ThreadSafeQueue<PausableTask> GetTaskQueue()
    {
        return s_taskQueue;
    }

    protected override sz.td __n4f7b1a91abff598411456f5f()
    {
        return s_flushingOperation;
    }

    /// <summary>
    /// Nothing extra is needed, since the static coroutine already drains the queue.
    /// </summary>
    protected override void OnRun()
    {
    }
}
