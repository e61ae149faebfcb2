/*
 * Auto-heal settings: start time, heal rate and respawn time, all settable.
 */
namespace Simulation.SinglePlayer
{
	internal interface IAutoRegenHealDataComponent
	{
		float startAutoHealTime { get; set; }
		float autoHealRate { get; set; }
		float respawnTime { get; set; }
	}
}
