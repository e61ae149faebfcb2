using Svelto.Tasks;

/// <summary>
/// Holds the settings of the match being played.
/// </summary>
internal sealed class PanelControllerService
{
	private static GameModeType _gameMode;
	private CommandSettings _settings;
	private readonly ParallelTaskCollection _tasks = new ParallelTaskCollection();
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
		TaskRunner.Instance.Run(_tasks);
	}

	/// <summary>
	/// The tasks that run once the match's settings are applied.
	/// </summary>
	public ParallelTaskCollection GetTaskCollection()
	{
		return _tasks;
	}

	public bool IsReady()
	{
		return _settings != null;
	}

	/// <summary>
	/// The match's mode, as a number.
	/// </summary>
	public int GetCurrentId()
	{
		return (int)_gameMode;
	}

	/// <summary>
	/// Shows or hides the panel of the match's end.
	/// </summary>
	public void ShowMatchEndPanel(bool show)
	{
		panelShown = show;
	}
}
