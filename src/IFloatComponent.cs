/*
 * Legacy input-listening component that takes a float through SetFloatValue.
 */
using Svelto.ES.Legacy;

interface IFloatComponent : IComponent, IInputListener
{
    void SetFloatValue(float value);
}
