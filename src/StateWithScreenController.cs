/// <summary>
/// A step of the in-game stats, run as a command: each step chooses the stat that follows it.
/// </summary>
internal abstract class StateWithScreenController : Svelto.Command.ICommand
{
	private InGameStatId _nextState;

	public void Execute()
	{
		SelectNextState();
	}

	protected abstract void SelectNextState();

	protected void SetNextState(InGameStatId nextState)
	{
		_nextState = nextState;
	}
}
