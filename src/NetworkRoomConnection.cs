using UnityEngine.Networking;

/// <summary>
/// The room on the battle server: joining opens a client at the room's address, leaving shuts it.
/// </summary>
internal sealed class NetworkRoomConnection : INetworkConnector
{
	private NetworkClient _client;

	public NetworkRoomConnection(INetworkContext context, INetworkEventDispatcher dispatcher)
	{
	}

	public void Connect(string host, int port, NetworkConfig config)
	{
		_client = new NetworkClient();
		if (config != null)
		{
			_client.SetMaxDelay(config.MaxDelay);
		}
		_client.Connect(host, port);
	}

	public void Disconnect()
	{
		_client.Shutdown();
	}
}
