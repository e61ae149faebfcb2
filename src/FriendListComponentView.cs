namespace Robocraft.GUI
{
	/// <summary>
	/// The friend list's view: a row under it for each friend.
	/// </summary>
	internal sealed class FriendListComponentView : GenericComponentViewBase
	{
	}
}
