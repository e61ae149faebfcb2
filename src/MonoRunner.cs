using System.Collections;
using Svelto.DataStructures;
using Svelto.Tasks;
using UnityEngine;

/// <summary>
/// Base of the runners whose tasks a coroutine on a shared host object advances: a task handed to
/// the runner is queued, and the coroutine takes it up on its next step and moves it on once a
/// step until it ends.
/// </summary>
internal abstract class MonoRunner
{
	/// <summary>
	/// The host object of the runners' coroutines, made once and kept across scenes.
	/// </summary>
	public static GameObject HostObject;

	public virtual int NumberOfRunningTasks
	{
		get
		{
			return 0;
		}
	}

	public void StartPausableTask(PausableTask task)
	{
		GetTaskQueue().Enqueue(task);
		OnRun();
	}

	protected abstract ThreadSafeQueue<PausableTask> GetTaskQueue();

	protected abstract MonoRunner.FlushingOperation GetFlushingOperation();

	protected abstract void OnRun();

	/// <summary>
	/// The runner's coroutine: each step takes up the queued tasks, moves every running task on
	/// once, drops the finished ones and records how many still run.
	/// </summary>
	protected static IEnumerator ProcessTasks(ThreadSafeQueue<PausableTask> newTasks, FasterList<PausableTask> running, MonoRunner.FlushingOperation flushingOperation, MonoRunner.RunningTasksInfo info, object owner = null)
	{
		while (true)
		{
			newTasks.DequeueAllInto(running);
			for (int i = 0; i < running.Count; i++)
			{
				if (!running[i].MoveNext())
				{
					running.RemoveAt(i--);
				}
			}
			info.RunningCount = running.Count;
			yield return null;
		}
	}

	/// <summary>
	/// State of a runner's flush of its queue.
	/// </summary>
	internal sealed class FlushingOperation
	{
	}

	/// <summary>
	/// What a runner's coroutine reports of itself.
	/// </summary>
	internal sealed class RunningTasksInfo
	{
		public int RunningCount;
	}
}
