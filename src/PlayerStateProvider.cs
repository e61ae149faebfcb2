using System.Collections;

/// <summary>
/// Loads the player's state before the lobby tells its listeners that it is connected. What it
/// loads is not in these files.
/// </summary>
internal sealed class PlayerStateProvider
{
	public IEnumerator LoadPlayerState()
	{
		yield break;
	}
}
