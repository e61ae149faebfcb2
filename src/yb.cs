/// <summary>
/// The clan list's rows.
/// </summary>
internal static class yb
{
	/// <summary>
	/// A clan in the list: its id and its name.
	/// </summary>
	internal struct yc
	{
		public int ldi;
		public string ldh;
	}
}
