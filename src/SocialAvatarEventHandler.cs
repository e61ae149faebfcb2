using SocialServiceLayer.Photon;

internal sealed class SocialAvatarEventHandler : dyb<at>, IEventHandler, aik<at>, gs
{
    public override int GetEventCode()
    {
        return 14;
    }

    /// <summary>
    /// Updates a friend's avatar only if the user is already known; unknown users are ignored.
    /// </summary>
    protected override void HandleEvent(ExitGames.Client.Photon.EventData data)
    {
        System.Collections.Generic.Dictionary<byte, object> parameters = data.Parameters;
        string userId = EnumDictionaryExtensions.GetEnumEntry<string>(parameters, SocialParameterCode.UserName);
        bool useCustomAvatar = EnumDictionaryExtensions.GetEnumEntry<bool>(parameters, SocialParameterCode.UseCustomAvatar);
        int avatarId = EnumDictionaryExtensions.GetEnumEntry<int>(parameters, SocialParameterCode.AvatarId);
        if (!bzb.zpf.agjy(userId))
        {
            return;
        }

        PlatoonMemberData member = bzb.zpf.agjx(userId);
        bqz avatarData = new bqz(useCustomAvatar, avatarId);
        member.astq = avatarData;
        this.amzf(new at(userId, avatarData));
        // Listeners get a clone of the friend model, not the live instance.
        bdg.tvk().tvn<FriendModelChanged, FriendModelData>((FriendModelData)bzb.zpf.Clone());
    }
}
