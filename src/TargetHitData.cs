/// <summary>
/// The target that an event is about.
/// </summary>
internal sealed class TargetHitData
{
	public int targetId;
}
