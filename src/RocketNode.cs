using Svelto.ECS;

/// <summary>
/// A rocket launcher: its fire source, its owner, where rockets leave it, what a shot sets off and
/// its signal strength.
/// </summary>
internal sealed class RocketNode : NodeWithID
{
	public FireSource weaponFire;
	public PlayerAvatar owner;
	public ViewMotorPart launchPoint;
	public IWeaponFireEvents fireEvents;
	public IWeaponFireStats fireStats;
}
