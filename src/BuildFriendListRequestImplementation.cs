using ExitGames.Client.Photon;

/// <summary>
/// Downloads the player's friend list; the names come back in reply parameter 1.
/// </summary>
internal sealed class BuildFriendListRequestImplementation : PhotonAnswerRequest<FriendListData>, BuildFriendListRequest
{
	public BuildFriendListRequestImplementation() : base(null, null, 3)
	{
	}

	protected override byte GetOperationCode()
	{
		return 121;
	}

	protected override FriendListData ParseResponse(OperationResponse response)
	{
		return new FriendListData((string[])response.Parameters[1]);
	}
}
