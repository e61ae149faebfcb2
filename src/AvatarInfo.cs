/// <summary>
/// An avatar: the player's own picture, or one of the stock avatars by number.
/// </summary>
internal struct AvatarInfo
{
	public readonly bool useCustomAvatar;
	public readonly int avatarId;

	public AvatarInfo(bool useCustomAvatar, int avatarId)
	{
		this.useCustomAvatar = useCustomAvatar;
		this.avatarId = avatarId;
	}
}
