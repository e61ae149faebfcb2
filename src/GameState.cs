using Simulation;

/// <summary>
/// The state of the game being played: how it ended, once it has.
/// </summary>
internal sealed class GameState
{
	internal GameStateResult? result;

	public void SetResult(GameStateResult gameResult)
	{
		result = gameResult;
	}
}
