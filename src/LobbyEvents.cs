// The lobby server's events that the matchmaking registers for, each with the data that its
// listeners receive.

internal interface MatchStartedEvent : IDataEventListener<MatchErrorCode>
{
}

internal interface MatchEndedEvent : IDataEventListener<MatchErrorCode>
{
}

internal interface MatchErrorRequest : IDataEventListener<MatchErrorCode>
{
}

internal interface MatchFoundEvent : IDataEventListener<MatchInfo>
{
}

internal interface HostFoundEvent : IPairEventListener<Host, NetworkConfig>
{
}

internal interface PlayerJoinedQueueEvent : IPlatoonHandler
{
}

internal interface PlayerLeftQueueEvent : IPlatoonHandler
{
}
