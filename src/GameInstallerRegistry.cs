/// <summary>
/// When constructed, uses AddHandler to pair each of four event types with a handler type.
/// </summary>
internal sealed class GameInstallerRegistry : EventHandlerRegistry, duh, IDataTypeMap
{
    public GameInstallerRegistry()
    {
        this.AddHandler<LogoutCompleted, FriendInviteCancelledHandler>();
        this.AddHandler<IEventSource, PlatoonMemberAddedHandler>();
        this.AddHandler<PlatoonMemberStatusChangedEvent, PlatoonMemberStatusHandler>();
        this.AddHandler<AvatarChangedEvent, SocialAvatarEventHandler>();
    }
}
