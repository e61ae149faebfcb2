/// <summary>
/// An enum that declares no named values, so its default is 0.
/// </summary>
internal enum ChatReasonCode
{
}
