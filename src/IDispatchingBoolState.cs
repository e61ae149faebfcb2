/*
 * Exposes a bool value and a DispatchOnChange dispatcher for that bool.
 */
using Svelto.ECS;

interface IDispatchingBoolState
{
    bool GetValue();
    DispatchOnChange<bool> GetValueDispatcher();
}
