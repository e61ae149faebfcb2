/// <summary>
/// Sends clan searches as social name requests with operation code 130.
/// </summary>
internal sealed class SearchClansRequestImplementation : SocialNameRequest<ClanList.ClanEntry[]>, SearchClansRequest
{
	protected override byte GetOperationCode()
	{
		return 130;
	}
}
