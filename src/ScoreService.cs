using System.Collections.Generic;
using Svelto.DataStructures;

/// <summary>
/// The score of each shooter: one point for each enemy cube destroyed.
/// </summary>
internal sealed class ScoreService
{
	internal readonly Dictionary<int, int> scores = new Dictionary<int, int>();

	public void RecordDestroyedCubes(int shooterId, FasterList<BlockInfo> cubes)
	{
		int score;
		scores.TryGetValue(shooterId, out score);
		scores[shooterId] = score + cubes.Count;
	}
}
