/// <summary>
/// Sends network events and commands; the Async and Reliable variants take the same arguments as
/// DispatchEvent.
/// </summary>
internal interface GameEventBus
{

	void DispatchCommand(RCNetwork.Events.NetworkEvent p0, Svelto.Command.ICommand p1);

	/// <summary>
	/// T must derive from SerializableMessageBase; DispatchCommand above takes no type argument.
	/// </summary>
	void Add<T>(RCNetwork.Events.NetworkEvent p0, Svelto.Command.ICommand p1) where T : SerializableMessageBase;

	void DispatchEvent(RCNetwork.Events.NetworkEvent p0, SerializableMessageBase p1);

	void DispatchEventAsync(RCNetwork.Events.NetworkEvent p0, SerializableMessageBase p1);

	void DispatchEventReliable(RCNetwork.Events.NetworkEvent p0, SerializableMessageBase p1);

	void DispatchPayload<T>(RCNetwork.Events.NetworkEvent p0, T p1, byte[] p2);

}
