using Simulation;

/// <summary>
/// The state of the game being played: how it ended, once it has.
/// </summary>
internal sealed class wf
{
	internal GameStateResult? result;

	public void kqq(GameStateResult gameResult)
	{
		result = gameResult;
	}
}
