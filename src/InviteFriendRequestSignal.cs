namespace Mothership.GUI.Party
{
	/// <summary>
	/// Asks the party screen to invite a player to the party.
	/// </summary>
	internal sealed class InviteFriendRequestSignal
	{
		private string _username;

		public void SetUsername(string username)
		{
			_username = username;
		}

		public string GetUsername()
		{
			return _username;
		}
	}
}
