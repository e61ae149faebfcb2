using System.Collections.Generic;
using Svelto.DataStructures;

/// <summary>
/// The base cubes each player has collected by destroying them in the local player's life.
/// </summary>
internal sealed class InventoryService
{
	internal readonly Dictionary<int, List<BlockInfo>> inventories = new Dictionary<int, List<BlockInfo>>();

	public void Reset()
	{
		inventories.Clear();
	}

	public void HandleDestroyedCubes(int ownerId, FasterList<BlockInfo> cubes, bool isFinal)
	{
		List<BlockInfo> inventory;
		if (!inventories.TryGetValue(ownerId, out inventory))
		{
			inventory = new List<BlockInfo>();
			inventories[ownerId] = inventory;
		}
		inventory.AddRange(cubes);
	}
}
