/// <summary>
/// The player's currency cap as the service reports it: whether capping is on, and the cap when
/// one is set.
/// </summary>
internal sealed class FriendModelData
{
	private readonly bool _enabled;
	private readonly long? _cap;

	public FriendModelData(bool enabled, long? cap)
	{
		_enabled = enabled;
		_cap = cap;
	}

	public bool IsEnabled()
	{
		return _enabled;
	}

	public bool HasCap()
	{
		return _cap.HasValue;
	}

	public long GetCap()
	{
		return _cap.Value;
	}
}
