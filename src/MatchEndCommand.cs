using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Shows end-of-match results; the injected object must be a GameModeTimeStateMessage, because
/// any other type becomes null and Execute throws.
/// </summary>
internal sealed class MatchEndCommand : ICommand, Svelto.Command.Dispatcher.IInjectableCommand, IInjectableCommand<object>
{
	private GameModeTimeStateMessage  _matchResult;
	private ResultsPresenter _results;
	private ReadyStateChecker _readyState;
	private HudService       _hud;

	[Inject]
	public ResultsPresenter  Results    { private get { return _results;    } set { _results    = value; } }

	[Inject]
	public ReadyStateChecker ReadyState    { private get { return _readyState;    } set { _readyState    = value; } }

	[Inject]
	public HudService        Hud { private get { return _hud; } set { _hud = value; } }

	public ICommand Inject(object value)
	{
		_matchResult = value as GameModeTimeStateMessage;
		return this;
	}

	/// <summary>
	/// Results are set before Show so the panel opens with data; ready state is reset before the
	/// HUD returns.
	/// </summary>
	public void Execute()
	{
		Results.SetResults(_matchResult.results);
		Results.Show();
		ReadyState.Reset();
		Hud.ShowHud(true);
	}
}
