/*
 * Lost is the only member; GameState keeps it nullable, so null means unset.
 */
namespace Simulation
{
	internal enum GameStateResult
	{
		Lost
	}
}
