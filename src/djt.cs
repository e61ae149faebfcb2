/// <summary>
/// An empty sealed class; it has no fields and no methods.
/// </summary>
internal sealed class djt
{
}
