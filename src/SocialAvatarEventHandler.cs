/*
 * Handles the AvatarChanged social event. It reads the user name, custom-avatar flag and avatar id
 * from the event parameters. For a user who is a platoon member, it stores the new AvatarInfo,
 * dispatches an AvatarChange and publishes FriendModelChanged with FriendModelData taken from
 * PlayerInfo.
 */
using SocialServiceLayer.Photon;

internal sealed class SocialAvatarEventHandler : SocialEventHandler<AvatarChange>, IEventHandler, IDataEventListener<AvatarChange>, AvatarChangedEvent
{
    public override SocialEventCode GetEventCode()
    {
        return SocialEventCode.AvatarChanged;
    }

    protected override void OnEventReceived(ExitGames.Client.Photon.EventData data)
    {
        System.Collections.Generic.Dictionary<byte, object> parameters = data.Parameters;
        string userName = EnumDictionaryExtensions.GetEnumEntry<string>(parameters, SocialParameterCode.UserName);
        bool useCustomAvatar = EnumDictionaryExtensions.GetEnumEntry<bool>(parameters, SocialParameterCode.UseCustomAvatar);
        int avatarId = EnumDictionaryExtensions.GetEnumEntry<int>(parameters, SocialParameterCode.AvatarId);
        // All three parameters are read before this check, but events about users outside the
        // platoon change nothing and dispatch nothing.
        if (!PlayerInfo.Instance.HasPlatoonMember(userName))
        {
            return;
        }

        PlatoonMemberData member = PlayerInfo.Instance.GetPlatoonMember(userName);
        AvatarInfo avatarData = new AvatarInfo(useCustomAvatar, avatarId);
        member.Avatar = avatarData;
        // The member's avatar is updated before the dispatch, so listeners of AvatarChange read
        // the new value from PlayerInfo.
        this._DispatchComplete(new AvatarChange(userName, avatarData));
        SocialEventHub.Instance().Publish<FriendModelChanged, FriendModelData>((FriendModelData)PlayerInfo.Instance.Clone());
    }
}
