/// <summary>
/// Provides a task routine and starts a PausableTask.
/// </summary>
internal interface ITaskRunner
{

	Svelto.Tasks.ITaskRoutine GetTaskRoutine();

	void StartPausableTask(Svelto.Tasks.PausableTask task);

}
