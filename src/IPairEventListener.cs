/// <summary>
/// Generic marker interface over a pair of types, declaring no members.
/// </summary>
internal interface IPairEventListener<T1, T2>
{
}
