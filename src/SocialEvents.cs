using System.Collections.Generic;

// The listener types that the social event registries register under, each with the data that
// its listeners receive: those that the server's event handlers implement, and those that the
// game publishes itself.

internal interface LogoutCompleted : IDataEventListener<SocialEventArgs>
{
}

internal interface IEventSource : IPlatoonHandler
{
}

internal interface PlatoonMemberStatusChangedEvent : IPairEventListener<string, PlatoonMemberStatusChange>
{
}

internal interface AvatarChangedEvent : IDataEventListener<AvatarChange>
{
}

internal interface InitialLoadCompleted : IDataEventListener<SocialEventArgs>
{
}

internal interface ProfileLoaded : IDataEventListener<SocialEventArgs>
{
}

internal interface RefreshRequested : IDataEventListener<SocialEventArgs>
{
}

internal interface FriendAcceptedEvent : IDataEventListener<SocialEventArgs>
{
}

internal interface FriendsListEvent : IDataEventListener<IList<Friend>>
{
}

internal interface SocialAlertEvent : IDataEventListener<SocialStatusData>
{
}

internal interface FriendModelChanged : IDataEventListener<FriendModelData>
{
}

internal interface FriendUpdateEvent : IPairEventListener<Friend, IList<Friend>>
{
}
