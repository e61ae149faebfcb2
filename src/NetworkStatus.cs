/// <summary>
/// An enum that declares no named values of its own.
/// </summary>
internal enum NetworkStatus
{
}
