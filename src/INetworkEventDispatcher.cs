/// <summary>
/// Sends, subscribes to and receives network events keyed by NetworkEvent. The send calls differ by
/// target, which can be one player, several players, every player or a peer. They also differ by
/// the delivery label in their names: reliable, ordered or unordered. Raw byte data goes through
/// its own call.
/// </summary>
internal interface INetworkEventDispatcher
{ 
	void Send(RCNetwork.Events.NetworkEvent eventCode, Svelto.Command.ICommand command);
    /// <summary>
    /// T is constrained to SerializableMessageBase, so only such message types can be tied to a
    /// command here.
    /// </summary>
    void Subscribe<T>(RCNetwork.Events.NetworkEvent eventCode, Svelto.Command.ICommand command) where T : SerializableMessageBase;
    void SendToTarget(RCNetwork.Events.NetworkEvent eventCode, int playerID, SerializableMessageBase evt);
    void SendToTargets(RCNetwork.Events.NetworkEvent eventCode, int[] playerIDs, SerializableMessageBase evt);
    void Broadcast(RCNetwork.Events.NetworkEvent eventCode, SerializableMessageBase evt);
    void SendToPeer(RCNetwork.Events.NetworkEvent eventCode, int playerID, SerializableMessageBase evt);
    void SendReliableToTarget(RCNetwork.Events.NetworkEvent eventCode, int playerID, SerializableMessageBase evt);
    void SendReliableToTargets(RCNetwork.Events.NetworkEvent eventCode, int[] playerIDs, SerializableMessageBase evt);
    void SendReliableBroadcast(RCNetwork.Events.NetworkEvent eventCode, SerializableMessageBase evt);
    void SendOrderedToTarget(RCNetwork.Events.NetworkEvent eventCode, int playerID, SerializableMessageBase evt);
    void SendOrderedBroadcast(RCNetwork.Events.NetworkEvent eventCode, SerializableMessageBase evt);
    void SendUnorderedToTarget(RCNetwork.Events.NetworkEvent eventCode, int playerID, SerializableMessageBase evt);
    /// <summary>
    /// Takes the event object and its bytes together; unlike Subscribe, T has no constraint here.
    /// </summary>
    void SendRawData<T>(RCNetwork.Events.NetworkEvent eventCode, T evt, byte[] eventData);
    /// <summary>
    /// Runs the commands subscribed to a message that arrived from the server.
    /// </summary>
    void Receive(RCNetwork.Events.NetworkEvent eventCode, byte[] eventData);
}
