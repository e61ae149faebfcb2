/*
 * Declares an empty sealed class in the Mothership namespace.
 */
namespace Mothership
{
	internal sealed class TopBar
	{
	}
}
