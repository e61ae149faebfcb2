/// <summary>
/// How the player signed in: IsViaSteam() is true when it was through Steam.
/// </summary>
internal sealed class AuthenticationStatus
{
	private static readonly AuthenticationStatus _instance = new AuthenticationStatus();

	public bool viaSteam;

	public static AuthenticationStatus GetStatus()
	{
		return _instance;
	}

	public bool IsViaSteam()
	{
		return viaSteam;
	}
}
