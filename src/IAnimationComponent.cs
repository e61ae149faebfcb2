/*
 * Component that also listens for input and exposes one parameterless animation-play call.
 */
using Svelto.ES.Legacy;

internal interface IAnimationComponent : IComponent, IInputListener
{
	void PlayAnimation();
}
