/// <summary>
/// A member of the player's platoon: the name, the status and the avatar.
/// </summary>
internal sealed class PlatoonMemberData
{
	public string Name;
	public MemberStatus Status;
	public AvatarInfo Avatar;

	internal PlatoonMemberData Copy()
	{
		return (PlatoonMemberData)MemberwiseClone();
	}

	internal enum MemberStatus
	{
		Idle,
		Searching
	}

	internal struct CubeReference
	{
	}
}
