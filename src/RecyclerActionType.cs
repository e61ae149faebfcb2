/*
 * Declares an enum with no named values for recycler actions.
 */
namespace Mothership.Recycler
{
	internal enum RecyclerActionType
	{
	}
}
