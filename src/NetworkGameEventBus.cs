using RCNetwork.Events;
using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// The game's events over the network: commands are subscribed, messages sent and arrivals routed
/// through the network event dispatcher, so a command subscribed on either one hears the same
/// traffic.
/// </summary>
internal sealed class NetworkGameEventBus : GameEventBus, INetworkEntityRegistry
{
	[Inject]
	internal INetworkEventDispatcher eventDispatcher { private get; set; }

	public void DispatchCommand(NetworkEvent eventCode, ICommand command)
	{
		eventDispatcher.Send(eventCode, command);
	}

	public void Add<T>(NetworkEvent eventCode, ICommand command) where T : SerializableMessageBase
	{
		eventDispatcher.Subscribe<T>(eventCode, command);
	}

	public void DispatchEvent(NetworkEvent eventCode, SerializableMessageBase message)
	{
		eventDispatcher.SendOrderedBroadcast(eventCode, message);
	}

	public void DispatchEventAsync(NetworkEvent eventCode, SerializableMessageBase message)
	{
		eventDispatcher.Broadcast(eventCode, message);
	}

	public void DispatchEventReliable(NetworkEvent eventCode, SerializableMessageBase message)
	{
		eventDispatcher.SendReliableBroadcast(eventCode, message);
	}

	public void DispatchPayload<T>(NetworkEvent eventCode, T message, byte[] data)
	{
		eventDispatcher.SendRawData(eventCode, message, data);
	}

	public void Receive(NetworkEvent eventCode, byte[] eventData)
	{
		eventDispatcher.Receive(eventCode, eventData);
	}
}
