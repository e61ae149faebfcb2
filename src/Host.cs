/// <summary>
/// The game server that the lobby assigned.
/// </summary>
internal sealed class Host
{
	public string hostAddress;
	public int hostPort;
}
