/*
 * While the local player is in a platoon, records a member's new status from the event and
 * dispatches the old and new status keyed by member name. It then publishes a copy of the player
 * info.
 */
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

internal sealed class PlatoonMemberStatusHandler : PlatoonEventHandlerBase<string, PlatoonMemberStatusChange>, IEventHandler, IPairEventListener<string, PlatoonMemberStatusChange>, PlatoonMemberStatusChangedEvent
{
	public override SocialEventCode GetEventCode()
	{
		return SocialEventCode.PlatoonMemberStatusChanged;
	}

	protected override void OnEventReceived(EventData eventData)
	{
		if (PlayerInfo.Instance.IsInPlatoon())
		{
			string memberName = (string)eventData.Parameters[(byte)SocialParameterCode.UserName];
			PlatoonMemberData.MemberStatus status = (PlatoonMemberData.MemberStatus)(int)eventData.Parameters[3];
			// Read before SetPlatoonMemberStatus replaces it, so the previous status is kept.
			PlatoonMemberData.MemberStatus previousStatus = PlayerInfo.Instance.GetPlatoonMember(memberName).Status;
			PlayerInfo.Instance.SetPlatoonMemberStatus(memberName, status);
			PlatoonMemberStatusChange change;
			change.previousStatus = previousStatus;
			change.status = status;
			DispatchEvent(memberName, change);
			SocialEventHub.Instance().Publish<FriendModelChanged, FriendModelData>((FriendModelData)PlayerInfo.Instance.Clone());
		}
	}
}
