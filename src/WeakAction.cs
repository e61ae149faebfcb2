/// <summary>
/// An empty generic sealed class that declares no members.
/// </summary>
internal sealed class WeakAction<T>
{
}
