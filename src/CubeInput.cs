/// <summary>
/// Declares no members, so an instance carries nothing beyond its identity.
/// </summary>
internal sealed class CubeInput
{
}
