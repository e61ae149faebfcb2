/*
 * Declares an empty sealed class in the Simulation namespace, with no members.
 */
namespace Simulation
{
	internal sealed class WheelColliderData
	{
	}
}
