/// <summary>
/// Sends traffic tagged with a NetworkEvent code. Commands can be bound to codes, and
/// SerializableMessageBase messages can be dispatched plainly, asynchronously or reliably.
/// </summary>
internal interface GameEventBus
{

	void DispatchCommand(RCNetwork.Events.NetworkEvent eventCode, Svelto.Command.ICommand command);

	/// <summary>
	/// T must derive from SerializableMessageBase; DispatchCommand above takes no type argument.
	/// </summary>
	void Add<T>(RCNetwork.Events.NetworkEvent eventCode, Svelto.Command.ICommand command) where T : SerializableMessageBase;

	void DispatchEvent(RCNetwork.Events.NetworkEvent eventCode, SerializableMessageBase message);

	void DispatchEventAsync(RCNetwork.Events.NetworkEvent eventCode, SerializableMessageBase message);

	void DispatchEventReliable(RCNetwork.Events.NetworkEvent eventCode, SerializableMessageBase message);

	/// <summary>
	/// Unlike the other dispatch methods, T has no constraint here, and a byte array is sent
	/// alongside the message.
	/// </summary>
	void DispatchPayload<T>(RCNetwork.Events.NetworkEvent eventCode, T message, byte[] data);

}
