using ExitGames.Client.Photon;

/// <summary>
/// A request to the social service with one name or text (parameter 1), answered with reply
/// parameter 1.
/// </summary>
internal abstract class SocialNameRequest<T> : PhotonAnswerRequest<T>
{
	private string _name;

	protected SocialNameRequest() : base(null, null, 3)
	{
	}

	public void Inject(string name)
	{
		_name = name;
	}

	protected override OperationRequest CreateRequest()
	{
		OperationRequest request = base.CreateRequest();
		request.Parameters[1] = _name;
		return request;
	}

	protected override T ParseResponse(OperationResponse response)
	{
		return (T)response.Parameters[1];
	}
}
