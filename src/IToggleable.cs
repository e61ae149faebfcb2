/*
 * Enabled flag with enable and disable Dispatchers typed with this interface and int.
 */
using Svelto.ECS.Legacy;

internal interface IToggleable
{
	bool IsEnabled();
	void SetEnabled(bool enabled);
	Dispatcher<IToggleable, int> GetEnabledDispatcher();
	Dispatcher<IToggleable, int> GetDisabledDispatcher();
}
