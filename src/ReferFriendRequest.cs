namespace Mothership.GUI.Party
{
	/// <summary>
	/// Asks the invite-to-party dialog to open with a player's name filled in.
	/// </summary>
	internal sealed class ReferFriendRequest
	{
		public readonly string PlayerName;

		public ReferFriendRequest(string playerName)
		{
			PlayerName = playerName;
		}
	}
}
