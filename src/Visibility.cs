/// <summary>
/// A one-value enum whose sole member, Private, is also its default.
/// </summary>
internal enum Visibility
{
	Private
}
