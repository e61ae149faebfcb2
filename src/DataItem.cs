/// <summary>
/// Has no members, so an instance holds nothing beyond its reference.
/// </summary>
internal sealed class DataItem
{
}
