/*
 * Exposes a Svelto int dispatcher typed on this interface.
 */
using Svelto.ECS.Legacy;

internal interface IDispatcherOwner
{
	Dispatcher<IDispatcherOwner, int> GetDispatcher();
}
