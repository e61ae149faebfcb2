using ExitGames.Client.Photon;

/// <summary>
/// Asks the service which page to open; the page comes back in reply parameter 1.
/// </summary>
internal sealed class dltImplementation : PhotonAnswerRequest<string>, dlt
{
	public dltImplementation() : base(null, null, 3)
	{
	}

	protected override byte GetOperationCode()
	{
		return 120;
	}

	protected override string ParseResponse(OperationResponse response)
	{
		return (string)response.Parameters[1];
	}
}
