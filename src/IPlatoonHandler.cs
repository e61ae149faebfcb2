/// <summary>
/// Marker interface declaring no members.
/// </summary>
internal interface IPlatoonHandler
{
}
