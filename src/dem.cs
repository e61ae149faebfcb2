using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The cube root of each team's base, by team.
/// </summary>
internal sealed class dem
{
	private readonly Dictionary<int, GameObject> _baseViews = new Dictionary<int, GameObject>();

	public void ahqm(int team, GameObject cubeRoot)
	{
		_baseViews[team] = cubeRoot;
	}
}
