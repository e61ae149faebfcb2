using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The cube root of each team's base, by team.
/// </summary>
internal sealed class TeamBaseViews
{
	private readonly Dictionary<int, GameObject> _baseViews = new Dictionary<int, GameObject>();

	public void AddBaseView(int team, GameObject cubeRoot)
	{
		_baseViews[team] = cubeRoot;
	}
}
