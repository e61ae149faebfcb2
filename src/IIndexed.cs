/// <summary>
/// Steps forward through MoveNext, which returns a bool.
/// </summary>
internal interface IIndexed
{
	bool MoveNext();
}
