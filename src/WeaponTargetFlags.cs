/// <summary>
/// Bool flags for air, ground, structure, vehicle and player targets, a lock flag, and a
/// TargetType.
/// </summary>
internal struct WeaponTargetFlags
{
	public bool IsAirTarget;
	public bool IsGroundTarget;
	public bool IsStructureTarget;
	public bool IsVehicleTarget;
	public bool IsPlayerTarget;
	public bool IsLocked;
	public Simulation.Hardware.Weapons.TargetType TargetType;
}
