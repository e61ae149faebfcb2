namespace Mothership.GUI.Social
{
	/// <summary>
	/// Tells the social screens whether the player has a party invite waiting.
	/// </summary>
	internal sealed class SocialReceivedPartyInviteMessage
	{
		public bool pendingInvite;
	}
}
