/// <summary>
/// The session's statistics: the currency cap in force and whether capping is on.
/// </summary>
internal static class GarageStatistics
{
	private static long _cap;
	private static bool _capActive;

	public static void SetCap(long cap)
	{
		_cap = cap;
	}

	public static void SetCapActive(bool active)
	{
		_capActive = active;
	}

	private static int _invitesAccepted;
	private static int _invitesDeclined;
	private static int _friendsRemovedOrReinvited;

	/// <summary>
	/// Counts a friend invite that the player accepted.
	/// </summary>
	public static void CountInviteAccepted()
	{
		_invitesAccepted++;
	}

	/// <summary>
	/// Counts a friend invite that the player declined.
	/// </summary>
	public static void CountInviteDeclined()
	{
		_invitesDeclined++;
	}

	/// <summary>
	/// Counts an invite sent again or a friend removed.
	/// </summary>
	public static void CountFriendRemovedOrReinvited()
	{
		_friendsRemovedOrReinvited++;
	}

	internal static readonly System.Collections.Generic.Dictionary<string, int[]> designEvents = new System.Collections.Generic.Dictionary<string, int[]>();

	/// <summary>
	/// A design event for the analytics: its name with a value and the minutes played.
	/// </summary>
	public static void AddDesignEvent(string name, int value, int minutes)
	{
		designEvents[name] = new[] { value, minutes };
	}

	/// <summary>
	/// A new garage slot starts its counts afresh; the files keep no count per slot, so there is
	/// nothing to clear.
	/// </summary>
	public static void Reset()
	{
	}
}
