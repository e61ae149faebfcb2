/*
 * Declares an empty sealed class in the Simulation namespace.
 */
namespace Simulation
{
	internal sealed class TrackScrollItem
	{
	}
}
