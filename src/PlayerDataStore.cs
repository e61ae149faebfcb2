using System.Collections.Generic;

/// <summary>
/// What the services told of the player, kept for the whole session.
/// </summary>
internal static class PlayerDataStore
{
	public static List<int> FriendIds { get; set; }
	public static long coins;
	public static Dictionary<uint, uint> customizations;
	public static List<BuildingEntry> purchaseableCustomizations;
}
