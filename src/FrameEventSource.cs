using System;

/// <summary>
/// Tells its listeners when a target is hit and when a machine has spawned.
/// </summary>
internal sealed class FrameEventSource
{
	private Action<TargetHitData> _onTargetHit = delegate { };
	private Action<ced> _onMachineSpawned = delegate { };

	public void AddTargetHitListener(Action<TargetHitData> listener)
	{
		_onTargetHit += listener;
	}

	public void RemoveTargetHitListener(Action<TargetHitData> listener)
	{
		_onTargetHit -= listener;
	}

	public void DispatchTargetHit(TargetHitData hit)
	{
		_onTargetHit(hit);
	}

	public void AddMachineSpawnedListener(Action<ced> listener)
	{
		_onMachineSpawned += listener;
	}

	public void abqe(ced data)
	{
		_onMachineSpawned(data);
	}
}
