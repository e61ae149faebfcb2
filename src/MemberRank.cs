/// <summary>
/// Three ranks, Member, Officer and Leader, with implicit values 0, 1 and 2.
/// </summary>
internal enum MemberRank
{
	Member,
	Officer,
	Leader
}
