using System.Collections.Generic;

/// <summary>
/// The social lists that the client keeps: the invites the player has sent.
/// </summary>
internal static class SocialNetworking
{
	public static readonly List<Friend> OutgoingList = new List<Friend>();
}
