/// <summary>
/// An empty sealed class whose body declares no members at all.
/// </summary>
internal sealed class tg
{
}
