/// <summary>
/// The resources tracked in the local player's life.
/// </summary>
internal sealed class ResourceTrackerService
{
	public void Reset()
	{
	}
}
