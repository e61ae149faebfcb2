/// <summary>
/// One frame's character input: a value for each of the 30 axes.
/// </summary>
internal sealed class CharacterInputData
{
	private readonly float[] _axes = new float[30];

	public void Reset()
	{
		System.Array.Clear(_axes, 0, _axes.Length);
	}

	public void SetAxis(CharacterInputAxis axis, float value)
	{
		_axes[(int)axis] = value;
	}
}
