/// <summary>
/// A platoon member's change of status: the old one and the new one.
/// </summary>
internal struct PlatoonMemberStatusChange
{
	public PlatoonMemberData.MemberStatus previousStatus;
	public PlatoonMemberData.MemberStatus status;
}
