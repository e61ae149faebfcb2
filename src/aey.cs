/// <summary>
/// An empty sealed class; it declares no fields or methods.
/// </summary>
internal sealed class aey
{
}
