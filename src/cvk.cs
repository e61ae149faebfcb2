/// <summary>
/// An empty sealed class that declares no members of any kind.
/// </summary>
internal sealed class cvk
{
}
