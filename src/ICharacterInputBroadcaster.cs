/*
 * Legacy component that combines input handling with adding and removing CharacterInputData
 * listeners.
 */
using System;
using Svelto.ES.Legacy;

interface ICharacterInputBroadcaster : IComponent, ICharacterInputHandler, IInputListener
{
    void AddCharacterInputListener(Action<CharacterInputData> action);
    void RemoveCharacterInputListener(Action<CharacterInputData> action);
}
