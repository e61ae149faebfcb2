/// <summary>
/// The player's friend list, by name.
/// </summary>
internal sealed class FriendListData
{
	private readonly string[] _friends;

	public FriendListData(string[] friends)
	{
		_friends = friends;
	}
}
