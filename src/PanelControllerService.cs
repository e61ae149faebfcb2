/// <summary>
/// Holds the settings of the match being played.
/// </summary>
internal sealed class PanelControllerService
{
	private static GameModeType _gameMode;
	private CommandSettings _settings;

	/// <summary>
	/// The mode of the match being played.
	/// </summary>
	public static GameModeType GetGameMode()
	{
		return _gameMode;
	}

	public void ApplySettings(CommandSettings settings)
	{
		_settings = settings;
	}
}
