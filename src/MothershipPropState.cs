/// <summary>
/// An enum that declares no named values; its default is 0.
/// </summary>
internal enum MothershipPropState
{
}
