using Robocraft.GUI;

/// <summary>
/// A message's value, such as a list's scroll position or a text field's text.
/// </summary>
internal sealed class cth : IGenericComponentDataContainer
{
	private readonly object _value;

	public cth(object value)
	{
		_value = value;
	}

	public T UnpackData<T>()
	{
		return (T)(object)_value;
	}
}
