using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// The targets that are in the arena, spawned and not yet gone.
/// </summary>
internal sealed class SceneSettingsService
{
	private readonly HashSet<(TargetType, int)> spawned = new HashSet<(TargetType, int)>();

	public void AddSpawned(TargetType type, int id)
	{
		spawned.Add((type, id));
	}

	public bool IsSpawned(TargetType type, int id)
	{
		return spawned.Contains((type, id));
	}
}
