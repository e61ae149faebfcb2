using System.Collections.Generic;

/// <summary>
/// The menus' data: the logbook's robots and the text shown for a key.
/// </summary>
internal sealed class MenuNavigator
{
	private readonly List<LogbookPlayerRobotsData> _logbook = new List<LogbookPlayerRobotsData>();

	public List<LogbookPlayerRobotsData> GetData()
	{
		return _logbook;
	}

	public string ahed(string key)
	{
		return StringTableBase<StringTable>.Instance.GetString(key);
	}
}
