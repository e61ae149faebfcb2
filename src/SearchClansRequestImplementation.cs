internal sealed class SearchClansRequestImplementation : SocialNameRequest<yb.yc[]>, SearchClansRequest
{
	protected override byte GetOperationCode()
	{
		return 130;
	}
}
