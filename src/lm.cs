/// <summary>
/// An empty sealed class that declares no fields or methods.
/// </summary>
internal sealed class lm
{
}
