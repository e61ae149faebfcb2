/// <summary>
/// The resources dropped in the local player's life.
/// </summary>
internal sealed class ResourceDropService
{
	public void Reset()
	{
	}
}
