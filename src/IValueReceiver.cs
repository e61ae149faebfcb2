/// <summary>
/// Generic sink accepting one value of type T per ReceiveValue call.
/// </summary>
internal interface IValueReceiver<T>
{
	void ReceiveValue(T value);
}
