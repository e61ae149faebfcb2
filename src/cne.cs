/// <summary>
/// An empty sealed class; nothing is declared inside its body.
/// </summary>
internal sealed class cne
{
}
