using Svelto.Command;

/// <summary>
/// Starts a game with the parameters it is given.
/// </summary>
internal sealed class StartGameCommand : IInjectableCommand<GameStartParameters>
{
	private GameStartParameters _parameters;

	public ICommand Inject(GameStartParameters parameters)
	{
		_parameters = parameters;
		return this;
	}

	public void Execute()
	{
	}
}
