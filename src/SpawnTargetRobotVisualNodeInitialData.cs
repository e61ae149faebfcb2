/*
 * Immutable spawn data for one target robot, set once by the constructor and read through public
 * readonly fields.
 */
using UnityEngine;

/// <summary>
/// Where and how a target robot is spawned.
/// </summary>
internal sealed class SpawnTargetRobotVisualNodeInitialData
{
	public readonly int eventPriority;
	public readonly int robotId;
	public readonly Vector3 position;
	public readonly Quaternion rotation;
	public readonly string owner;
	public readonly int team;
	public readonly Vector3 centerOfMass;

	/// <summary>
	/// Stores each argument as given, with no checks: owner may be null, and robotId or team may be
	/// any int.
	/// </summary>
	public SpawnTargetRobotVisualNodeInitialData(int eventPriority, int robotId, Vector3 position, Quaternion rotation, string owner, int team, Vector3 centerOfMass)
	{
		this.eventPriority = eventPriority;
		this.robotId = robotId;
		this.position = position;
		this.rotation = rotation;
		this.owner = owner;
		this.team = team;
		this.centerOfMass = centerOfMass;
	}
}
