using Robocraft.GUI;

/// <summary>
/// A message's number, such as a list's scroll position.
/// </summary>
internal sealed class cth : IGenericComponentDataContainer
{
	private readonly float _value;

	public cth(float value)
	{
		_value = value;
	}

	public T UnpackData<T>()
	{
		return (T)(object)_value;
	}
}
