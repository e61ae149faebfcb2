using System.Collections.ObjectModel;

/// <summary>
/// What a social event was about: the user it named and the list it changed.
/// </summary>
internal sealed class SocialEventArgs
{
	public readonly string name;
	public readonly ReadOnlyCollection<Friend> list;

	public SocialEventArgs(string name, ReadOnlyCollection<Friend> list)
	{
		this.name = name;
		this.list = list;
	}
}
