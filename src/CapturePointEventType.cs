/*
 * The kinds of capture point event; Spawned, valued 0, is the only one.
 */
namespace Simulation.BattleArena.CapturePoint
{
	internal enum CapturePointEventType
	{
		Spawned
	}
}
