using Mothership.GUI.Party;
using Svelto.IoC;

/// <summary>
/// The friend list's own action on a friend: it opens the invite-to-party dialog with the
/// friend's name.
/// </summary>
internal sealed class FriendActionHandler
{
	[Inject]
	internal PartyInvitePresenter PartyInvite { private get; set; }

	public void InviteToParty(Friend friend)
	{
		PartyInvite.HandleMessage(new ReferFriendRequest(friend.Name));
	}
}
