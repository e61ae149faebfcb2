/// <summary>
/// The clan list's rows.
/// </summary>
internal static class ClanList
{
	/// <summary>
	/// A clan in the list: its id and its name.
	/// </summary>
	internal struct ClanEntry
	{
		public int id;
		public string name;
	}
}
