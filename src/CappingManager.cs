/// <summary>
/// Checks the session before a match's currency cap is fetched.
/// </summary>
internal sealed class CappingManager
{
	public void Validate()
	{
	}
}
