/// <summary>
/// Takes in the game's messages that arrive from the battle server.
/// </summary>
internal interface INetworkEntityRegistry
{
	void Receive(RCNetwork.Events.NetworkEvent eventCode, byte[] eventData);
}
