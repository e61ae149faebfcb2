/// <summary>
/// A user's new avatar.
/// </summary>
internal sealed class at
{
	public readonly string userId;
	public readonly bqz avatar;

	public at(string userId, bqz avatar)
	{
		this.userId = userId;
		this.avatar = avatar;
	}
}
