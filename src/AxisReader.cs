/// <summary>
/// Reads the player's named keys and axes.
/// </summary>
internal sealed class AxisReader
{
	private static readonly AxisReader _instance = new AxisReader();

	public static AxisReader GetInstance()
	{
		return _instance;
	}

	public float GetAxis(string name)
	{
		return UnityEngine.Input.GetAxis(name);
	}
}
