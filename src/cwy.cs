/// <summary>
/// An enum that declares no named values; its default is zero.
/// </summary>
internal enum cwy
{
}
