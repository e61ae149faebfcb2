/*
 * Input-listening component that receives CharacterInputData values through one handler method.
 */
using Svelto.ES.Legacy;

internal interface ICharacterInputHandler : IComponent, IInputListener
{
	void HandleCharacterInput(CharacterInputData input);
}
