/// <summary>
/// The session's statistics: the currency cap in force and whether capping is on.
/// </summary>
internal static class GarageStatistics
{
	private static long _cap;
	private static bool _capActive;

	public static void SetCap(long cap)
	{
		_cap = cap;
	}

	public static void SetCapActive(bool active)
	{
		_capActive = active;
	}

	private static readonly System.Collections.Generic.Dictionary<string, int> _garageCounts = new System.Collections.Generic.Dictionary<string, int>();

	/// <summary>
	/// A new garage slot starts its counts afresh.
	/// </summary>
	public static void Reset()
	{
		_garageCounts.Clear();
	}
}
