/*
 * Declares a class with no members in the rotors namespace.
 */
namespace Simulation.Hardware.Movement.Rotors
{
	internal sealed class RotorGraphics
	{
	}
}
