/*
 * Input-listening component with a parameterless teleport effect call.
 */
using Svelto.ES.Legacy;

internal interface ITeleportView : IComponent, IInputListener
{
	void PlayTeleportEffect();
}
