/*
 * Returns a Dispatcher typed with this interface and an int payload.
 */
using Svelto.ECS.Legacy;

internal interface ICountDispatcherSource
{
	Dispatcher<ICountDispatcherSource, int> GetCountDispatcher();
}
