using System;
using PlayMaker;

/// <summary>
/// A tutorial node's question whether the target robot is destroyed; the answer goes back to the
/// node when the request is executed.
/// </summary>
internal sealed class CheckTargetRobotDestroyedRequest : IPlayMakerDataRequest
{
	private readonly Action<CheckTargetRobotDestroyedRequestReturn> _onAnswered;
	private CheckTargetRobotDestroyedRequestReturn _results;

	public CheckTargetRobotDestroyedRequest(Action<CheckTargetRobotDestroyedRequestReturn> onAnswered)
	{
		_onAnswered = onAnswered;
	}

	public void AssignResults<T>(T results)
	{
		_results = (CheckTargetRobotDestroyedRequestReturn)(object)results;
	}

	public void Execute()
	{
		_onAnswered(_results);
	}
}
