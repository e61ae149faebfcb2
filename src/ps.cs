/// <summary>
/// An interface with no members; any class can implement it freely.
/// </summary>
internal interface ps
{
}
