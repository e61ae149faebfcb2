/*
 * Input-listening component that takes InputData through DispatchInput.
 */
using Svelto.ES.Legacy;

internal interface IInputDispatcher : IComponent, IInputListener
{
	void DispatchInput(InputData input);
}
