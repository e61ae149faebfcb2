/// <summary>
/// How the player signed in: aakz() is true when it was through Steam.
/// </summary>
internal sealed class AuthenticationStatus
{
	private static readonly AuthenticationStatus _instance = new AuthenticationStatus();

	public bool viaSteam;

	public static AuthenticationStatus aaky()
	{
		return _instance;
	}

	public bool aakz()
	{
		return viaSteam;
	}
}
