/// <summary>
/// The task of serving a connected client, shown by the loading indicator.
/// </summary>
internal sealed class ClientServiceTask
{
	public ClientServiceTask(UnityEngine.Networking.NetworkClient client)
	{
	}
}
