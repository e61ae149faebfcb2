/*
 * Marker component interface of the legacy entity system, declaring no members.
 */
namespace Simulation.SinglePlayer.AlignmentRectifier
{
	internal interface IAIBotNameComponent : Svelto.ES.Legacy.IComponent
	{
	}
}
