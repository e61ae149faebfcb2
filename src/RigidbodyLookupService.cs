using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// The body of each target, by type and id.
/// </summary>
internal sealed class RigidbodyLookupService
{
	private readonly Dictionary<(TargetType, int), Rigidbody> bodies = new Dictionary<(TargetType, int), Rigidbody>();

	public void AddRigidbody(TargetType type, int id, Rigidbody body)
	{
		bodies[(type, id)] = body;
	}

	public Rigidbody GetRigidbody(TargetType type, int id)
	{
		return bodies[(type, id)];
	}
}
