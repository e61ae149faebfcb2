using Robocraft.GUI;

/// <summary>
/// A message's value, such as a list's scroll position or a text field's text.
/// </summary>
internal sealed class GenericComponentValue : IGenericComponentDataContainer
{
	private readonly object _value;

	public GenericComponentValue(object value)
	{
		_value = value;
	}

	public T UnpackData<T>()
	{
		return (T)(object)_value;
	}
}
