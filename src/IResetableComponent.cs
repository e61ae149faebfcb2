/*
 * Input-listening component with a parameterless Reset call.
 */
using Svelto.ES.Legacy;

internal interface IResetableComponent : IComponent, IInputListener
{
	void Reset();
}
