/// <summary>
/// InvitePending: an invite to the player awaits an answer; InviteAccepted: the player's own invite
/// was sent and awaits one; Accepted: the two are friends.
/// </summary>
internal enum FriendInviteStatus
{
	InvitePending,
	InviteAccepted,
	Accepted
}
