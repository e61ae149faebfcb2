/// <summary>
/// Holds the settings of the match being played.
/// </summary>
internal sealed class PanelControllerService
{
	private CommandSettings _settings;

	public void ApplySettings(CommandSettings settings)
	{
		_settings = settings;
	}
}
