/// <summary>
/// The team bases built into the arena, by team, waiting to be spawned.
/// </summary>
internal sealed class UiEventSource
{
	private readonly MachineData[] _bases;
	private System.Action _onConfirmed = delegate { };

	public UiEventSource(params MachineData[] bases)
	{
		_bases = bases;
	}

	/// <summary>
	/// Heard when the player confirms the lobby's screen.
	/// </summary>
	public void AddListener(System.Action listener)
	{
		_onConfirmed += listener;
	}

	public void Confirm()
	{
		_onConfirmed();
	}

	public MachineData GetBase(int team)
	{
		return _bases[team];
	}
}
