/// <summary>
/// The keys of a social event's parameters. Key 1 holds the user's name and key 3 a platoon
/// member's status, which some handlers read by number.
/// </summary>
internal enum SocialParameterCode : byte
{
	UserName = 1,
	PlatoonMember = 2,
	UseCustomAvatar = 4,
	AvatarId = 5
}
