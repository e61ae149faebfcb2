/// <summary>
/// The kind of match: its game mode and whether it is ranked.
/// </summary>
internal sealed class MatchSettings
{
	public GameModeType type;
	public bool isRanked;
}
