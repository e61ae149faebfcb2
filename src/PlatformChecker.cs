/// <summary>
/// Which game modes keep the battle's per-life resources.
/// </summary>
internal static class PlatformChecker
{
	/// <summary>
	/// Every mode but the test mode, which is played alone.
	/// </summary>
	public static bool IsSupported(GameModeType mode)
	{
		return mode != GameModeType.TestMode;
	}
}
