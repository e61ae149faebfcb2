using ExitGames.Client.Photon;

/// <summary>
/// Searches the clans by name (parameter 1; null for the default list); the clans come back in
/// reply parameter 1.
/// </summary>
internal sealed class SearchClansRequestImplementation : PhotonAnswerRequest<yb.yc[]>, SearchClansRequest
{
	private string _searchText;

	public SearchClansRequestImplementation() : base(null, null, 3)
	{
	}

	public void Inject(string searchText)
	{
		_searchText = searchText;
	}

	protected override byte GetOperationCode()
	{
		return 130;
	}

	protected override OperationRequest CreateRequest()
	{
		OperationRequest request = base.CreateRequest();
		request.Parameters[1] = _searchText;
		return request;
	}

	protected override yb.yc[] ParseResponse(OperationResponse response)
	{
		return (yb.yc[])response.Parameters[1];
	}
}
