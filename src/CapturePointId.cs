namespace Simulation.BattleArena.CapturePoint
{
	/// <summary>
	/// The capture points from team 0's side; the value is the point's index.
	/// </summary>
	internal enum CapturePointId
	{
		Near = 0,
		Middle = 1,
		Far = 2
	}
}
