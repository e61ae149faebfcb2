/// <summary>
/// Gives an IIndexedValue enumerator over values of type T.
/// </summary>
internal interface IIndexable<T>
{
	IIndexedValue<T> GetEnumerator();
}
