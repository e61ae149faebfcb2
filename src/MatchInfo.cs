/// <summary>
/// A match that the lobby found: its game server and its settings.
/// </summary>
internal sealed class MatchInfo
{
	public MatchDetails details = new MatchDetails();

	internal sealed class MatchDetails
	{
		public string matchId;
		public string hostAddress;
		public int hostPort;
		public NetworkConfig networkConfig;
		public MatchSettings settings = new MatchSettings();
	}
}
