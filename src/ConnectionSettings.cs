using System;

/// <summary>
/// The match that the lobby found for the player, kept for the battle: where its server is, how to
/// talk to it, which game it is and when it was found.
/// </summary>
internal sealed class ConnectionSettings
{
	private MatchInfo _match = new MatchInfo();
	private DateTime _startTime;

	public void SetMatchInfo(MatchInfo match)
	{
		_match = match;
		_startTime = DateTime.UtcNow;
	}

	public string GetNetworkServiceAddress()
	{
		return _match.details.hostAddress;
	}

	public int GetNetworkServicePort()
	{
		return _match.details.hostPort;
	}

	public NetworkConfig GetCurrentConfig()
	{
		return _match.details.networkConfig;
	}

	public string GetGameGuid()
	{
		return _match.details.matchId;
	}

	public DateTime GetStartTime()
	{
		return _startTime;
	}
}
