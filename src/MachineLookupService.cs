using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// The player that each spawned target belongs to.
/// </summary>
internal sealed class MachineLookupService
{
	private readonly Dictionary<TargetType, Dictionary<int, int>> playerBySpawnedId = new Dictionary<TargetType, Dictionary<int, int>>();

	public void AddPlayer(TargetType type, int spawnedId, int playerId)
	{
		Dictionary<int, int> players;
		if (!playerBySpawnedId.TryGetValue(type, out players))
		{
			players = new Dictionary<int, int>();
			playerBySpawnedId[type] = players;
		}
		players[spawnedId] = playerId;
	}

	public int GetPlayerId(TargetType type, int spawnedId)
	{
		return playerBySpawnedId[type][spawnedId];
	}
}
