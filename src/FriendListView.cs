namespace Mothership
{
	/// <summary>
	/// The friend list section's view, bound to the friends and the invites that it shows.
	/// </summary>
	internal sealed class FriendListView : FriendSectionViewBase
	{
		public FriendListModel friends;
		public FriendRequestModel requests;
	}
}
