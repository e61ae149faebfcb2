/*
 * Returns a Dispatcher typed with CoreData and an int payload.
 */
using Svelto.ECS.Legacy;

internal interface IInputSource
{
	Dispatcher<CoreData, int> GetInputDispatcher();
}
