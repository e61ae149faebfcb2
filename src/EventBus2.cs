using System;

/// <summary>
/// Tells its listeners when a target is killed: the killer's id and the killed part's id (0 for
/// the target itself).
/// </summary>
internal sealed class EventBus2
{
	private Action<int, int> _onTargetKilled = delegate { };

	public void AddTargetKilledListener(Action<int, int> listener)
	{
		_onTargetKilled += listener;
	}

	public void DispatchTargetKilled(int senderId, int componentId)
	{
		_onTargetKilled(senderId, componentId);
	}
}
