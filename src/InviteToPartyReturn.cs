namespace Mothership.GUI.Party
{
	/// <summary>
	/// The party service's answer to an invite: whether it went out, and the text to show when not.
	/// </summary>
	internal sealed class InviteToPartyReturn
	{
		private readonly bool _success;
		private readonly string _title;

		public InviteToPartyReturn(bool success, string title)
		{
			_success = success;
			_title = title;
		}

		public bool IsSuccess()
		{
			return _success;
		}

		public string GetTitle()
		{
			return _title;
		}
	}
}
