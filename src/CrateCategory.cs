/*
 * Declares no members, so every value is an unnamed integer, zero by default.
 */
namespace Loot
{
	internal enum CrateCategory
	{
	}
}
