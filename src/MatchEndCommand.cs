using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Shows end-of-match results; the injected object must be a GameModeTimeStateMessage, because
/// any other type becomes null and Execute throws.
/// </summary>
internal sealed class MatchEndCommand : ICommand, Svelto.Command.Dispatcher.IInjectableCommand, IInjectableCommand<object>
{
	private GameModeTimeStateMessage  _matchResult;
	private ResultsPresenter _matchService;
	private ReadyStateChecker _statsService;
	private HudService       _progressService;

	[Inject]
	public ResultsPresenter  MatchService    { private get { return _matchService;    } set { _matchService    = value; } }

	[Inject]
	public ReadyStateChecker StatsService    { private get { return _statsService;    } set { _statsService    = value; } }

	[Inject]
	public HudService        ProgressService { private get { return _progressService; } set { _progressService = value; } }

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
		MatchService.SetResults(_matchResult.results);
		MatchService.Show();
		StatsService.Reset();
		ProgressService.ShowHud(true);
	}
}
