/// <summary>
/// An empty sealed class that declares no fields, properties or methods.
/// </summary>
internal sealed class CivilianData
{
}
