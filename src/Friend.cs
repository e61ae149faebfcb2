/// <summary>
/// A friend, or a player with an invite on the way: the name and where the invite stands.
/// </summary>
internal sealed class Friend
{
	public string Name;
	public FriendInviteStatus InviteStatus;
}
