/// <summary>
/// Holds the settings of the match being played.
/// </summary>
internal sealed class PanelControllerService
{
	private static GameModeType _gameMode;
	private CommandSettings _settings;
	internal bool panelShown;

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
		_gameMode = settings.type;
	}

	/// <summary>
	/// Shows or hides the panel of the match's end.
	/// </summary>
	public void jyn(bool show)
	{
		panelShown = show;
	}
}
