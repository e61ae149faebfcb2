using System.Collections.Generic;

/// <summary>
/// The menus' data: the logbook's robots and the text shown for a key; and the match's two teams,
/// with the local player's.
/// </summary>
internal sealed class MenuNavigator
{
	private readonly List<LogbookPlayerRobotsData> _logbook = new List<LogbookPlayerRobotsData>();
	private readonly HashSet<int> _teamIds = new HashSet<int> { 0, 1 };
	private uint _localTeam;

	public List<LogbookPlayerRobotsData> GetData()
	{
		return _logbook;
	}

	public string GetString(string key)
	{
		return StringTableBase<StringTable>.Instance.GetString(key);
	}

	public uint GetLocalTeam()
	{
		return _localTeam;
	}

	public HashSet<int> GetTeamIds()
	{
		return _teamIds;
	}

	/// <summary>
	/// The team that the local player plays against.
	/// </summary>
	public uint GetEnemyTeam()
	{
		return 1u - _localTeam;
	}
}
