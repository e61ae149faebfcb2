using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

internal sealed class PlatoonMemberStatusHandler : PlatoonEventHandlerBase<string, aab>, IEventHandler, dz<string, aab>, dsy
{
	public override SocialEventCode GetEventCode()
	{
		return SocialEventCode.PlatoonMemberStatusChanged;
	}

	protected override void OnEventReceived(EventData eventData)
	{
		// Ignores the event unless the first check on the platoon model passes, so the model is
		// not updated.
		if (bzb.zpf.agjs())
		{
			string memberName = (string)eventData.Parameters[1];
			// Event parameter 1 holds the member name and 3 the status as an int.
			PlatoonMemberData.asa status = (PlatoonMemberData.asa)(int)eventData.Parameters[3];
			// The old status is read before it is overwritten so the change can carry both values.
			PlatoonMemberData.asa previousStatus = bzb.zpf.agjx(memberName).astp;
			bzb.zpf.agjw(memberName, status);
			aab change;
			change.lvr = previousStatus;
			change.lvs = status;
			acvr(memberName, change);
			// Listeners get a clone, so they cannot change the live model.
			bdg.tvk().tvn<FriendModelChanged, FriendModelData>((FriendModelData)bzb.zpf.Clone());
		}
	}
}
