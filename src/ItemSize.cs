/// <summary>
/// An enum with no members, so only its default value 0 is named.
/// </summary>
internal enum ItemSize
{
}
