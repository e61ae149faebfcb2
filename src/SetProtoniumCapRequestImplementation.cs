using ExitGames.Client.Photon;

/// <summary>
/// Fetches the player's currency cap: whether capping is on (reply parameter 1) and the cap,
/// which the reply leaves out when none is set (parameter 2).
/// </summary>
internal sealed class SetProtoniumCapRequestImplementation : PhotonAnswerRequest<FriendModelData>, SetProtoniumCapRequest
{
	public SetProtoniumCapRequestImplementation() : base(null, null, 3)
	{
	}

	protected override byte GetOperationCode()
	{
		return 122;
	}

	protected override FriendModelData ParseResponse(OperationResponse response)
	{
		object cap;
		bool hasCap = response.Parameters.TryGetValue(2, out cap);
		return new FriendModelData((bool)response.Parameters[1], hasCap ? (long?)(long)cap : null);
	}
}
