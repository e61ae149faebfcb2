/// <summary>
/// The codes of the events that the social service pushes.
/// </summary>
internal enum SocialEventCode : byte
{
	FriendInviteCancelled,
	PlatoonMemberAdded,
	PlatoonMemberStatusChanged,
	AvatarChanged = 14
}
