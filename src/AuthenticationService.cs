/// <summary>
/// The signed-in player's session; its id is null while nobody is signed in.
/// </summary>
internal sealed class AuthenticationService
{
	private string _sessionId;

	public string GetSessionId()
	{
		return _sessionId;
	}
}
