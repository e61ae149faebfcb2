/// <summary>
/// The settings of the match about to start.
/// </summary>
internal sealed class CommandSettings
{
	public readonly string matchId;
	public readonly bool isRanked;
	public readonly GameModeType type;

	public CommandSettings()
	{
	}

	public CommandSettings(string matchId, bool isRanked, GameModeType type)
	{
		this.matchId = matchId;
		this.isRanked = isRanked;
		this.type = type;
	}
}
