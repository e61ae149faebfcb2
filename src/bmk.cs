/// <summary>
/// Layer masks for the physics queries.
/// </summary>
internal static class bmk
{
	/// <summary>
	/// The ground: every layer but Unity's "Ignore Raycast" (2).
	/// </summary>
	public static int wlf = ~(1 << 2);
}
