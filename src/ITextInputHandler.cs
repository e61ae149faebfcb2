/*
 * Input-listening component receiving EditingInputData through HandleEditingInput.
 */
using Svelto.ES.Legacy;

internal interface ITextInputHandler : IComponent, IInputListener
{
	void HandleEditingInput(EditingInputData input);
}
