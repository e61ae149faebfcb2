/// <summary>
/// An empty sealed class with no members declared in its body.
/// </summary>
internal sealed class fy
{
}
