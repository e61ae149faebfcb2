/// <summary>
/// An empty sealed class that declares nothing in its body.
/// </summary>
internal sealed class doe
{
}
