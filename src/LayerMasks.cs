/// <summary>
/// Layer masks for the physics queries.
/// </summary>
internal static class LayerMasks
{
	/// <summary>
	/// The ground: every layer but Unity's "Ignore Raycast" (2).
	/// </summary>
	public static int Ground = ~(1 << 2);
}
