/// <summary>
/// The signed-in player's session; its id is null while nobody is signed in.
/// </summary>
internal sealed class AuthenticationService
{
	public string GetSessionId()
	{
		return Authentication.User.Instance().SessionId;
	}
}
