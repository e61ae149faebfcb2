/*
 * Declares an enum in the Mothership namespace with no named values.
 */
namespace Mothership
{
	internal enum TopBarBuildMode
	{
	}
}
