/// <summary>
/// An empty sealed class; it holds no state or behaviour.
/// </summary>
internal sealed class nr
{
}
