namespace Authentication
{
	/// <summary>
	/// The player signed in on this client.
	/// </summary>
	internal sealed class User
	{
		private static readonly User _instance = new User();

		public string Username;
		public int UserBuildNo;
		public string SessionId;

		public static User Instance()
		{
			return _instance;
		}
	}
}
