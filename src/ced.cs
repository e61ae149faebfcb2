using Simulation.Hardware.Weapons;

/// <summary>
/// A machine that has spawned: its id, team, side, target type, record and armor.
/// </summary>
internal sealed class ced
{
	public readonly int playerId;
	public readonly int team;
	public readonly bool isEnemy;
	public readonly TargetType targetType;
	public readonly cey machine;
	public readonly brp armor;

	public ced(int playerId, int team, bool isEnemy, TargetType targetType, cey machine, brp armor)
	{
		this.playerId = playerId;
		this.team = team;
		this.isEnemy = isEnemy;
		this.targetType = targetType;
		this.machine = machine;
		this.armor = armor;
	}
}
