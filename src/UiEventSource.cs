/// <summary>
/// The team bases built into the arena, by team, waiting to be spawned.
/// </summary>
internal sealed class UiEventSource
{
	private readonly cey[] _bases;

	public UiEventSource(params cey[] bases)
	{
		_bases = bases;
	}

	public cey acug(int team)
	{
		return _bases[team];
	}
}
