using System;
using RCNetwork.Events;
using UnityEngine.Networking;

/// <summary>
/// Registers a handler on the client for every game event, passing what arrives to the registry.
/// </summary>
internal sealed class ClientEventBinder
{
	public ClientEventBinder(NetworkClient client, INetworkEntityRegistry registry)
	{
		foreach (NetworkEvent eventCode in Enum.GetValues(typeof(NetworkEvent)))
		{
			client.RegisterHandler((short)eventCode, message => registry.Receive((NetworkEvent)message.msgType, message.data));
		}
	}
}
