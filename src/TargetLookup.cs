using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// The targets in play: each registered GameObject under its target type and id.
/// </summary>
internal sealed class TargetLookup
{
	private readonly Dictionary<TargetType, Dictionary<GameObject, int>> idByObject = new Dictionary<TargetType, Dictionary<GameObject, int>>();

	public void AddTarget(TargetType type, int id, GameObject target)
	{
		Dictionary<GameObject, int> targets;
		if (!idByObject.TryGetValue(type, out targets))
		{
			targets = new Dictionary<GameObject, int>();
			idByObject[type] = targets;
		}
		targets[target] = id;
	}

	public bool HasTarget(TargetType type, GameObject target)
	{
		Dictionary<GameObject, int> targets;
		return idByObject.TryGetValue(type, out targets) && targets.ContainsKey(target);
	}

	/// <summary>
	/// Null for an id that no GameObject of the type is registered under.
	/// </summary>
	public GameObject GetTargetObject(TargetType type, int id)
	{
		foreach (KeyValuePair<GameObject, int> target in idByObject[type])
		{
			if (target.Value == id)
			{
				return target.Key;
			}
		}
		return null;
	}

	/// <summary>
	/// Throws for a GameObject that is not registered under the type.
	/// </summary>
	public int GetTargetId(TargetType type, GameObject target)
	{
		return idByObject[type][target];
	}
}
