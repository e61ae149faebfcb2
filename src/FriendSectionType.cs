/// <summary>
/// FriendList is the only section, so it is also the default value.
/// </summary>
internal enum FriendSectionType
{
	FriendList
}
