/// <summary>
/// The network debug console: a line of the game's log.
/// </summary>
internal static class EdsConsole
{
	public static void Print(string line)
	{
		Utility.Console.Log(line);
	}
}
