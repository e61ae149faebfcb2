/*
 * Keeps two maps per target type, one from spawned id to player id and one from player id to
 * spawned id, each filled only by its own Add method. Nothing links the two maps, so a lookup in
 * both directions works only if both methods were called.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// The player that each spawned target belongs to, and the spawned target of each player.
/// </summary>
internal sealed class MachineLookupService
{
	private readonly Dictionary<TargetType, Dictionary<int, int>> playerBySpawnedId = new Dictionary<TargetType, Dictionary<int, int>>();
	private readonly Dictionary<(TargetType, int), int> spawnedIdByPlayer = new Dictionary<(TargetType, int), int>();

	public void AddPlayer(TargetType type, int spawnedId, int playerId)
	{
		Dictionary<int, int> players;
		if (!playerBySpawnedId.TryGetValue(type, out players))
		{
			players = new Dictionary<int, int>();
			playerBySpawnedId[type] = players;
		}
		// Adding the same spawned id again overwrites its player.
		players[spawnedId] = playerId;
	}

	public void AddSpawnedId(TargetType type, int playerId, int spawnedId)
	{
		spawnedIdByPlayer[(type, playerId)] = spawnedId;
	}

	public int GetSpawnedId(TargetType type, int playerId)
	{
		// Throws KeyNotFoundException when this type and player pair was never added.
		return spawnedIdByPlayer[(type, playerId)];
	}

	public int GetPlayerId(TargetType type, int spawnedId)
	{
		// Throws KeyNotFoundException when either the type or the spawned id is missing.
		return playerBySpawnedId[type][spawnedId];
	}
}
