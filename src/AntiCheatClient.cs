/// <summary>
/// The anti-cheat client's side of the session: the session id it reports under.
/// </summary>
internal sealed class AntiCheatClient
{
	private string _sessionId;

	public void SendSessionId(string sessionId)
	{
		_sessionId = sessionId;
	}
}
