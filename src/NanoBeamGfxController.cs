/*
 * A sealed class with no members, in the nano weapons namespace.
 */
namespace Simulation.Hardware.Weapons.Nano
{
	internal sealed class NanoBeamGfxController
	{
	}
}
