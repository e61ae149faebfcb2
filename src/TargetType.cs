/*
 * Names the three kinds of target that TargetLookup and TargetRegistry key their entries by and
 * that WeaponEventHub passes to its listeners; Player is 0, so an unset TargetType reads Player.
 */
namespace Simulation.Hardware.Weapons
{
	internal enum TargetType
	{
		Player,
		TeamBase,
		CapturePoint
	}
}
