using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// An action on a friend, sent to the social service with the friend's name (parameter 1); the
/// service answers with the friend list as it then stands (reply parameter 1).
/// </summary>
internal abstract class FriendActionRequest : PhotonAnswerRequest<IList<Friend>>
{
	private string _name;

	protected FriendActionRequest() : base(null, null, 3)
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

	protected override IList<Friend> ParseResponse(OperationResponse response)
	{
		return (Friend[])response.Parameters[1];
	}
}
