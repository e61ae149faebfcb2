/// <summary>
/// Wraps one payload object, which GetPayload returns unchanged, null included.
/// </summary>
internal sealed class SignalArgs
{
	private readonly object _payload;

	public SignalArgs(object payload)
	{
		_payload = payload;
	}

	public object GetPayload()
	{
		return _payload;
	}
}
