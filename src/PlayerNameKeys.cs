using System.Collections.Generic;

/// <summary>
/// The name key of each player in the match.
/// </summary>
internal sealed class PlayerNameKeys
{
	private readonly Dictionary<int, string> _names = new Dictionary<int, string>();

	public void SetName(int playerId, string nameKey)
	{
		_names[playerId] = nameKey;
	}

	public string GetNameKey(int playerId)
	{
		return _names[playerId];
	}
}
