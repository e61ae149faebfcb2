/// <summary>
/// A platoon member's change of status: the old one and the new one.
/// </summary>
internal struct aab
{
	public PlatoonMemberData.MemberStatus lvr;
	public PlatoonMemberData.MemberStatus lvs;
}
