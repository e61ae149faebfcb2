using UnityEngine.Networking;

/// <summary>
/// Hands each message that has arrived at the client to the handler registered for its type.
/// </summary>
internal sealed class ClientMessageRouter
{
	private readonly NetworkClient _client;

	public ClientMessageRouter(NetworkClient client)
	{
		_client = client;
	}

	/// <summary>
	/// A message of a type with no handler is dropped.
	/// </summary>
	public void Poll()
	{
		NetworkMessage message;
		while (_client.Receive(out message))
		{
			NetworkMessageDelegate handler;
			if (_client.handlers.TryGetValue(message.msgType, out handler))
			{
				handler(message);
			}
		}
	}
}
