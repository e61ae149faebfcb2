using UnityEngine.Networking;

/// <summary>
/// The session on a connected client, with the handler that logs it.
/// </summary>
internal sealed class NetworkSession
{
	private readonly NetworkClient _client;

	public NetworkSession(NetworkClient client, INetworkHandler handler)
	{
		_client = client;
	}

	public void SetMaxDelay(float seconds)
	{
		_client.SetMaxDelay(seconds);
	}
}
