/*
 * A startable, stoppable task that reports float progress and running state, with add and remove
 * calls for started, stopped, finished and paused callbacks.
 */
using System;

interface IProgressTask
{
	void AddOnStarted(Action action);
	void RemoveOnStarted(Action action);
	void AddOnStopped(Action action);
	void RemoveOnStopped(Action action);
	void AddOnFinished(Action action);
	void RemoveOnFinished(Action action);
	void AddOnPaused(Action action);
	void RemoveOnPaused(Action action);
	float GetProgress();
	bool IsRunning();
	void Start();
	void Stop();
}
