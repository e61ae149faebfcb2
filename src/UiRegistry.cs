using System;

/// <summary>
/// Tells its listeners the id of each player whose machine is created.
/// </summary>
internal sealed class UiRegistry
{
	private Action<int> _onPlayerCreated = delegate { };

	public void AddPlayerCreatedListener(Action<int> listener)
	{
		_onPlayerCreated += listener;
	}
}
