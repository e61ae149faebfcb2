using System;
using System.Collections;
using Svelto.ServiceLayer;

/// <summary>
/// What the friend list shows: the friends that the service lists, the player's platoon, and
/// whether a party invite is waiting or the battle countdown is up.
/// </summary>
internal sealed class FriendListModel
{
	private readonly IServiceRequestFactory _requestFactory;
	private FriendListData _friends;
	private FriendModelData _platoon;
	private bool _partyInvitePending;
	private bool _battleCountdown;

	public FriendListModel(IServiceRelations serviceRelations, IServiceRequestFactory requestFactory)
	{
		_requestFactory = requestFactory;
	}

	public void SetPlatoon(FriendModelData platoon)
	{
		_platoon = platoon;
	}

	public void SetPartyInvitePending(bool partyInvitePending)
	{
		_partyInvitePending = partyInvitePending;
	}

	public void SetBattleCountdown(bool battleCountdown)
	{
		_battleCountdown = battleCountdown;
	}

	/// <summary>
	/// Loads the friends; the task ends when the service has answered.
	/// </summary>
	public IEnumerator Load(Action onLoaded, Action<ServiceBehaviour> onFailed)
	{
		bool answered = false;
		_requestFactory.Create<BuildFriendListRequest>().SetAnswer(new ServiceAnswer<FriendListData>(delegate(FriendListData friends)
		{
			_friends = friends;
			answered = true;
			onLoaded();
		}, delegate(ServiceBehaviour behaviour)
		{
			answered = true;
			onFailed(behaviour);
		})).Execute();
		while (!answered)
		{
			yield return null;
		}
	}
}
