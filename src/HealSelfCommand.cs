/*
 * Command that keeps the object given to Inject as heal data and, when executed, dispatches it as
 * a HealSelf network event.
 */
using Svelto.Command;
using Svelto.IoC;

internal sealed class HealSelfCommand : ICommand, Svelto.Command.Dispatcher.IInjectableCommand, IInjectableCommand<object>
{
    private HealSelfData _data;

    [Inject]
    public GameEventBus EventDispatcher { private get; set; }

    public ICommand Inject(object dependency)
    {
        this._data = dependency as HealSelfData;
        return this;
    }

    public void Execute()
    {
        this.EventDispatcher.DispatchEvent(RCNetwork.Events.NetworkEvent.HealSelf, this._data);
    }
}
