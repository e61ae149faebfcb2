using Simulation.Hardware.Weapons;

/// <summary>
/// A machine that has spawned: its id, team, side, target type, record and armor.
/// </summary>
internal sealed class MachineSpawnedData
{
	public readonly int playerId;
	public readonly int team;
	public readonly bool isEnemy;
	public readonly TargetType targetType;
	public readonly MachineData machine;
	public readonly ArmorData armor;

	public MachineSpawnedData(int playerId, int team, bool isEnemy, TargetType targetType, MachineData machine, ArmorData armor)
	{
		this.playerId = playerId;
		this.team = team;
		this.isEnemy = isEnemy;
		this.targetType = targetType;
		this.machine = machine;
		this.armor = armor;
	}
}
