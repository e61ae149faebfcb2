using System;

/// <summary>
/// Tells its listeners when a target is hit and when a machine has spawned.
/// </summary>
internal sealed class FrameEventSource
{
	private Action<TargetHitData> _onTargetHit = delegate { };
	private Action<ced> _onMachineSpawned = delegate { };
	private Action<int, int> _onSpawnPoint = delegate { };
	internal readonly System.Collections.Generic.List<int> entitiesToSpawn = new System.Collections.Generic.List<int>();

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

	/// <summary>
	/// Heard with the player whose spawn point is free and the seconds before the machine spawns.
	/// </summary>
	public void AddSpawnPointListener(Action<int, int> listener)
	{
		_onSpawnPoint += listener;
	}

	public void RemoveSpawnPointListener(Action<int, int> listener)
	{
		_onSpawnPoint -= listener;
	}

	/// <summary>
	/// The player's machine is to be spawned.
	/// </summary>
	public void SpawnEntity(int playerId)
	{
		entitiesToSpawn.Add(playerId);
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
