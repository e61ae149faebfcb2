/// <summary>
/// The kind of match that the player queues for.
/// </summary>
internal sealed class MatchInfoSource
{
	private readonly MatchSettings _settings = new MatchSettings();

	public MatchSettings GetMatchSettings()
	{
		return _settings;
	}
}
