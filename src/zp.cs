/// <summary>
/// An empty sealed class; it declares neither fields nor methods.
/// </summary>
internal sealed class zp
{
}
