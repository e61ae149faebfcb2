/// <summary>
/// Joins a connected client to the transmitter of synchronised state.
/// </summary>
internal sealed class ClientSyncBinder
{
	public ClientSyncBinder(UnityEngine.Networking.NetworkClient client, SyncTransmitter transmitter)
	{
	}
}
