using System.Collections.Generic;

/// <summary>
/// The full-screen loading overlay, blocking the player's clicks while it is up, and the client
/// tasks that it was given to wait on.
/// </summary>
internal sealed class LoadingIndicator
{
	private readonly List<ClientServiceTask> _tasks = new List<ClientServiceTask>();
	internal bool shown;
	internal bool blocking;

	public void Show(bool blockInput)
	{
		shown = true;
		blocking = blockInput;
	}

	public void Hide()
	{
		shown = false;
	}

	public void Register(ClientServiceTask task)
	{
		_tasks.Add(task);
	}
}
