/// <summary>
/// The anti-cheat state of this client: whether the multiplayer session has authenticated with
/// its token.
/// </summary>
internal sealed class EACService
{
	private static readonly EACService _instance = new EACService();

	private bool _multiplayerSession;

	public static EACService Instance()
	{
		return _instance;
	}

	public void SetMultiplayerSession(bool authenticated)
	{
		_multiplayerSession = authenticated;
	}

	public bool IsAuthenticationValid()
	{
		return _multiplayerSession;
	}
}
