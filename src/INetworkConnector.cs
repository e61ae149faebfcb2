/// <summary>
/// Connects to a host and port with a NetworkConfig, and disconnects.
/// </summary>
internal interface INetworkConnector
{

	void Connect(string host, int port, NetworkConfig config);

	void Disconnect();
}
