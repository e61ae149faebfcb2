internal sealed class NetworkConfig
{
	/// <summary>
	/// Seconds that the client may hold messages back to send them together.
	/// </summary>
	public float MaxDelay;
}
