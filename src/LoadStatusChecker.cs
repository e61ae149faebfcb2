/// <summary>
/// Whether the battle has finished loading.
/// </summary>
internal sealed class LoadStatusChecker
{
	internal bool loaded;

	public bool IsLoaded()
	{
		return loaded;
	}
}
