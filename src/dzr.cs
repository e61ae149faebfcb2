/// <summary>
/// An empty sealed class; its body holds no fields or methods.
/// </summary>
internal sealed class dzr
{
}
