/*
 * Declares SimulationCamera, an empty type in the Simulation namespace, with no members.
 */
namespace Simulation
{
	internal sealed class SimulationCamera
	{
	}
}
