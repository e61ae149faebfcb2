/// <summary>
/// Generic indexed value container whose GetCurrent returns a T.
/// </summary>
internal interface IIndexedValue<T> : IIndexed, IValueContainer
{
	T GetCurrent();
}
