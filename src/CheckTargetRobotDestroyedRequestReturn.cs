/// <summary>
/// The answer that CheckTargetRobotDestroyedRequest.Execute hands to its callback: whether the
/// target is destroyed.
/// </summary>
internal sealed class CheckTargetRobotDestroyedRequestReturn
{
	public readonly bool destroyed;

	public CheckTargetRobotDestroyedRequestReturn(bool destroyed)
	{
		this.destroyed = destroyed;
	}
}
