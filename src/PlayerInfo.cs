/// <summary>
/// The player's live friend and platoon model, which the social events change.
/// </summary>
internal static class PlayerInfo
{
	public static readonly FriendModelData Instance = new FriendModelData();
}
