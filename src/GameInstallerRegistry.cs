/// <summary>
/// Registers four type pairings when constructed.
/// </summary>
internal sealed class GameInstallerRegistry : cqn, duh, IDataTypeMap
{
    public GameInstallerRegistry()
    {
        this.aemt<LogoutCompleted, FriendInviteCancelledHandler>();
        this.aemt<IEventSource, PlatoonMemberAddedHandler>();
        this.aemt<PlatoonMemberStatusChangedEvent, PlatoonMemberStatusHandler>();
        this.aemt<AvatarChangedEvent, SocialAvatarEventHandler>();
    }
}
