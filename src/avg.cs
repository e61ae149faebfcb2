using Svelto.Command;

/// <summary>
/// Starts a game with the parameters it is given.
/// </summary>
internal sealed class avg : IInjectableCommand<bng>
{
	private bng _parameters;

	public ICommand Inject(bng parameters)
	{
		_parameters = parameters;
		return this;
	}

	public void Execute()
	{
	}
}
