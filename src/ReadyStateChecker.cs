/// <summary>
/// Whether the player is ready for the next match; a match's end makes them not ready.
/// </summary>
internal sealed class ReadyStateChecker
{
	internal bool ready;

	public bool IsReady()
	{
		return ready;
	}

	public void Reset()
	{
		ready = false;
	}
}
