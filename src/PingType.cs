/*
 * Declares an enum with no named values in the Simulation namespace.
 */
namespace Simulation
{
	internal enum PingType
	{
	}
}
