/*
 * Fans character input out to subscribers: listeners join or leave one multicast delegate under
 * the instance lock, and HandleCharacterInput forwards each event to all current subscribers.
 */
using System;
using System.Runtime.CompilerServices;
using Svelto.ES.Legacy;

internal sealed class CharacterInputSource : IComponent, ICharacterInputHandler, IInputListener, ICharacterInputBroadcaster, ICharacterInputSource
{
    /// <summary>
    /// The empty starting delegate means Invoke never sees null, even when no listeners are
    /// registered.
    /// </summary>
    Action<CharacterInputData> _onCharacterInput = delegate { };

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddCharacterInputListener(Action<CharacterInputData> listener)
    {
        _onCharacterInput += listener;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveCharacterInputListener(Action<CharacterInputData> listener)
    {
        _onCharacterInput -= listener;
    }

    public void HandleCharacterInput(CharacterInputData data)
    {
        _onCharacterInput.Invoke(data);
    }
}
