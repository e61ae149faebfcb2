/*
 * An enum in the weapons namespace with no named values; its default is 0.
 */
namespace Simulation.Hardware.Weapons
{
	internal enum MountMode
	{
	}
}
