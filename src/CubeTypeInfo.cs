using ExitGames.Client.Photon;

/// <summary>
/// What the server sent for one cube type.
/// </summary>
internal sealed class CubeTypeInfo
{
	private readonly Hashtable _data;

	public CubeTypeInfo(Hashtable data)
	{
		_data = data;
	}
}
