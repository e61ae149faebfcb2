/*
 * Character input handler that also lets callers add and remove Action callbacks taking
 * CharacterInputData.
 */
using System;
using Svelto.ES.Legacy;

internal interface ICharacterInputSource : IComponent, ICharacterInputHandler, IInputListener
{
	void AddCharacterInputListener(Action<CharacterInputData> listener);
	void RemoveCharacterInputListener(Action<CharacterInputData> listener);
}
