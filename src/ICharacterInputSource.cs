using System;
using Svelto.ES.Legacy;

/// <summary>
/// Character input handler that also fans input out to registered listeners.
/// </summary>
internal interface ICharacterInputSource : IComponent, ICharacterInputHandler, IInputListener
{
	void AddCharacterListener(Action<CharacterInputData> listener);
	void RemoveCharacterListener(Action<CharacterInputData> listener);
}
