/*
 * Declares no members, so each value is an unnamed integer, zero by default.
 */
namespace Loot
{
	internal enum CubeRarity
	{
	}
}
