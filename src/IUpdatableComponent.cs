/*
 * Legacy input-listening component advanced by a parameterless Tick call.
 */
using Svelto.ES.Legacy;

interface IUpdatableComponent : IComponent, IInputListener
{
    void Tick();
}
