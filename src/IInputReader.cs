/// <summary>
/// A source of input that the input manager reads once a frame and that passes what it reads to
/// the listeners registered with it.
/// </summary>
internal interface IInputReader
{
	void RegisterListener(IInputListener listener);

	void UnregisterListener(IInputListener listener);

	void ReadInput();
}
