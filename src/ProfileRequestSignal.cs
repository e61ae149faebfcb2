/// <summary>
/// Asks the friends screen to show a player's profile.
/// </summary>
internal sealed class ProfileRequestSignal
{
	public readonly string name;

	public ProfileRequestSignal(string name)
	{
		this.name = name;
	}
}
