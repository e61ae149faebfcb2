using System.Collections.Generic;

/// <summary>
/// Tells the friends screen the friend list that the service answered with.
/// </summary>
internal sealed class FriendListSignal
{
	public readonly IList<Friend> friends;

	public FriendListSignal(IList<Friend> friends)
	{
		this.friends = friends;
	}
}
