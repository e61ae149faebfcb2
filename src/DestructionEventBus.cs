using System;

/// <summary>
/// Tells its listeners when a target is killed: the killer's id and the killed part's id (0 for
/// the target itself); when a machine is destroyed, by its instance id; when a batch of cubes of
/// any target is destroyed; and when a batch of the team base's cubes is destroyed or removed.
/// </summary>
internal sealed class DestructionEventBus
{
	private Action<int, int> _onTargetKilled = delegate { };
	private Action<int> _onMachineDestroyed = delegate { };
	private Action<BatchUpdateData> _onBatchUpdate = delegate { };
	private Action<BatchUpdateData> _onCubesDestroyed = delegate { };
	private Action<BatchUpdateData> _onCubesRemoved = delegate { };

	public void AddTargetKilledListener(Action<int, int> listener)
	{
		_onTargetKilled += listener;
	}

	public void RemoveTargetKilledListener(Action<int, int> listener)
	{
		_onTargetKilled -= listener;
	}

	public void DispatchTargetKilled(int senderId, int componentId)
	{
		_onTargetKilled(senderId, componentId);
	}

	public void AddMachineDestroyedListener(Action<int> listener)
	{
		_onMachineDestroyed += listener;
	}

	public void RemoveMachineDestroyedListener(Action<int> listener)
	{
		_onMachineDestroyed -= listener;
	}

	public void DispatchMachineDestroyed(int instanceId)
	{
		_onMachineDestroyed(instanceId);
	}

	public void Subscribe(Action<BatchUpdateData> listener)
	{
		_onBatchUpdate += listener;
	}

	public void Unsubscribe(Action<BatchUpdateData> listener)
	{
		_onBatchUpdate -= listener;
	}

	public void DispatchBatchUpdate(BatchUpdateData batch)
	{
		_onBatchUpdate(batch);
	}

	public void AddCubesDestroyedListener(Action<BatchUpdateData> listener)
	{
		_onCubesDestroyed += listener;
	}

	public void RemoveCubesDestroyedListener(Action<BatchUpdateData> listener)
	{
		_onCubesDestroyed -= listener;
	}

	public void DispatchCubesDestroyed(BatchUpdateData batch)
	{
		_onCubesDestroyed(batch);
	}

	public void AddCubesRemovedListener(Action<BatchUpdateData> listener)
	{
		_onCubesRemoved += listener;
	}

	public void RemoveCubesRemovedListener(Action<BatchUpdateData> listener)
	{
		_onCubesRemoved -= listener;
	}

	public void DispatchCubesRemoved(BatchUpdateData batch)
	{
		_onCubesRemoved(batch);
	}
}
