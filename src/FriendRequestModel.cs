using System;
using System.Collections;
using System.Collections.Generic;
using Svelto.ServiceLayer;

/// <summary>
/// The invites that the friend list shows: those that the player has sent, as the client keeps
/// them.
/// </summary>
internal sealed class FriendRequestModel
{
	private List<Friend> _invites = new List<Friend>();

	public FriendRequestModel(IServiceRelations serviceRelations, IServiceRequestFactory requestFactory)
	{
	}

	public IEnumerator Load(Action onLoaded, Action<ServiceBehaviour> onFailed)
	{
		_invites = new List<Friend>(SocialNetworking.OutgoingList);
		onLoaded();
		yield break;
	}
}
