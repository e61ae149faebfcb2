internal interface INetworkConnector
{

	void Connect(string p0, int p1, NetworkConfig p2);

	/// <summary>
	/// Disconnect takes no arguments, so the implementer tracks the current connection itself.
	/// </summary>
	void Disconnect();
}
