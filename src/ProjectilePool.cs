using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// The projectiles and their transforms kept for reuse.
/// </summary>
internal sealed class ProjectilePool
{
	private readonly Dictionary<(TargetType, int), Transform> transforms = new Dictionary<(TargetType, int), Transform>();

	public void AddTransform(TargetType type, int id, Transform target)
	{
		transforms[(type, id)] = target;
	}
}
