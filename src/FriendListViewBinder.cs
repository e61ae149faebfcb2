/// <summary>
/// Binds the friend list view to the models that it shows.
/// </summary>
internal sealed class FriendListViewBinder
{
	public void Bind(Mothership.FriendListView view, FriendListModel friends, FriendRequestModel requests)
	{
		view.friends = friends;
		view.requests = requests;
	}
}
