internal static partial class StringTable2
{
	/// <summary>
	/// What the static constructor learnt of its caller. Written only so that StringTable2 compiles.
	/// </summary>
	[System.Flags]
	private enum StringFlags
	{
		CalledByReflection = 4,
		CallerUnknown = 8,
		CallerVerified = 16
	}
}
