/*
 * A capture point's state, as given to CapturePointSetup.SetInitialState; Neutral is the only one.
 */
namespace Simulation.BattleArena.CapturePoint
{
	internal enum CaptureState
	{
		Neutral
	}
}
