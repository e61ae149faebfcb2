/// <summary>
/// Reads the player's named keys and axes.
/// </summary>
internal sealed class dnd
{
	private static readonly dnd _instance = new dnd();

	public static dnd ajsu()
	{
		return _instance;
	}

	public float ajsv(string name)
	{
		return UnityEngine.Input.GetAxis(name);
	}
}
