using Svelto.ServiceLayer;

/// <summary>
/// Records that the player reached the end of the tutorial.
/// </summary>
internal sealed class FinishedReachedTutorial : IServiceRequest
{
	public void Execute()
	{
	}
}
