using System.Collections.Generic;

/// <summary>
/// The player's currency cap as the service reports it: whether capping is on, and the cap when
/// one is set. It also holds the members of the player's platoon.
/// </summary>
internal sealed class FriendModelData
{
	private readonly bool _enabled;
	private readonly long? _cap;
	private List<PlatoonMemberData> _platoon = new List<PlatoonMemberData>();

	public FriendModelData()
	{
	}

	public FriendModelData(bool enabled, long? cap)
	{
		_enabled = enabled;
		_cap = cap;
	}

	public bool IsEnabled()
	{
		return _enabled;
	}

	public bool HasCap()
	{
		return _cap.HasValue;
	}

	public long GetCap()
	{
		return _cap.Value;
	}

	public void AddPlatoonMember(PlatoonMemberData member)
	{
		_platoon.Add(member);
	}

	public bool IsInPlatoon()
	{
		return _platoon.Count > 0;
	}

	/// <summary>
	/// The platoon's first member leads it.
	/// </summary>
	public bool IsLeader()
	{
		return IsInPlatoon() && _platoon[0].Name == Authentication.User.Instance().Username;
	}

	public int GetPlatoonSize()
	{
		return _platoon.Count;
	}

	/// <summary>
	/// Whether the platoon has a member of that name.
	/// </summary>
	public bool HasPlatoonMember(string name)
	{
		return GetPlatoonMember(name) != null;
	}

	/// <summary>
	/// The member of that name; null when there is none.
	/// </summary>
	public PlatoonMemberData GetPlatoonMember(string name)
	{
		return _platoon.Find(member => member.Name == name);
	}

	public void SetPlatoonMemberStatus(string name, PlatoonMemberData.MemberStatus status)
	{
		GetPlatoonMember(name).Status = status;
	}

	/// <summary>
	/// A copy with copies of the members, so that changes to either leave the other as it is.
	/// </summary>
	public object Clone()
	{
		FriendModelData copy = (FriendModelData)MemberwiseClone();
		copy._platoon = _platoon.ConvertAll(member => member.Copy());
		return copy;
	}
}
