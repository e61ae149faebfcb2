using System.Collections.Generic;
using Svelto.DataStructures;

/// <summary>
/// The team bases' state in the local player's life: the base cubes each player destroyed, and
/// whether a base has fallen.
/// </summary>
internal sealed class TeamBaseStateService
{
	internal readonly Dictionary<int, int> destroyedCubes = new Dictionary<int, int>();
	internal bool baseDestroyed;

	public void Reset()
	{
		destroyedCubes.Clear();
	}

	public void OnCubesDestroyed(int ownerId, FasterList<BlockInfo> cubes)
	{
		int count;
		destroyedCubes.TryGetValue(ownerId, out count);
		destroyedCubes[ownerId] = count + cubes.Count;
	}

	public void OnBaseDestroyed()
	{
		baseDestroyed = true;
	}
}
