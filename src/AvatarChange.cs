/// <summary>
/// A user's new avatar.
/// </summary>
internal sealed class AvatarChange
{
	public readonly string userId;
	public readonly AvatarInfo avatar;

	public AvatarChange(string userId, AvatarInfo avatar)
	{
		this.userId = userId;
		this.avatar = avatar;
	}
}
