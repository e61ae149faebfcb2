/*
 * One int-payload count Dispatcher and three ItemCategory Dispatchers for added, removed and
 * changed items.
 */
using Svelto.ECS.Legacy;

internal interface IItemDispatchers
{
	Dispatcher<IItemDispatchers, int> GetCountDispatcher();
	Dispatcher<IItemDispatchers, ItemCategory> GetAddedDispatcher();
	Dispatcher<IItemDispatchers, ItemCategory> GetRemovedDispatcher();
	Dispatcher<IItemDispatchers, ItemCategory> GetChangedDispatcher();
}
