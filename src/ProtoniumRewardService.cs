using System.Collections.Generic;
using Svelto.DataStructures;

/// <summary>
/// The protonium each player has earned in the local player's life, one for each base cube
/// destroyed.
/// </summary>
internal sealed class ProtoniumRewardService
{
	internal readonly Dictionary<int, int> rewards = new Dictionary<int, int>();

	public void Reset()
	{
		rewards.Clear();
	}

	public void AwardForDestroyedCubes(int ownerId, FasterList<BlockInfo> cubes, bool isFinal)
	{
		int reward;
		rewards.TryGetValue(ownerId, out reward);
		rewards[ownerId] = reward + cubes.Count;
	}
}
