using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.IoC;

/// <summary>
/// The targets in play by type and id, each with what it belongs to: its team, or for a capture
/// point the server's entity.
/// </summary>
internal sealed class TargetRegistry
{
	private readonly Dictionary<(TargetType, int), int> ownerByTarget = new Dictionary<(TargetType, int), int>();

	[Inject]
	internal MenuNavigator Teams { private get; set; }

	public void RegisterTarget(TargetType type, int id, int ownerId)
	{
		ownerByTarget[(type, id)] = ownerId;
	}

	public bool IsTargetOfType(TargetType type, int id)
	{
		return ownerByTarget.ContainsKey((type, id));
	}

	public int GetOwner(TargetType type, int id)
	{
		return ownerByTarget[(type, id)];
	}

	/// <summary>
	/// Whether the target belongs to the local team.
	/// </summary>
	public bool IsOnLocalTeam(TargetType type, int id)
	{
		return ownerByTarget[(type, id)] == Teams.GetLocalTeam();
	}
}
