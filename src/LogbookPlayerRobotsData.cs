/// <summary>
/// A robot in the logbook and the player who owns it.
/// </summary>
internal sealed class LogbookPlayerRobotsData
{
	public string Owner;
	public int RobotId;
}
