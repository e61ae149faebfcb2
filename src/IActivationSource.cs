/*
 * Exposes a read-only Dispatcher typed with this interface and an int payload.
 */
using Svelto.ECS.Legacy;

internal interface IActivationSource
{
	Dispatcher<IActivationSource, int> activationConfirmed { get; }
}
