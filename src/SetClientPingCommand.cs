/*
 * Sends the injected ping data through the network dispatcher to the player id it carries. Inject
 * must run before Execute, and a payload that is not PingRequestData leaves the data null.
 */
using RCNetwork.Events;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.IoC;

internal sealed class SetClientPingCommand : ICommand, IInjectableCommand
{
	public Svelto.Command.ICommand Inject(object payload)
	{
		pingData = (payload as PingRequestData);
		return this;
	}

	public void Execute()
	{
		NetworkDispatcher.SendToTarget(NetworkEvent.SetClientPing, pingData.playerId, pingData);
	}

	[Inject]
	public INetworkEventDispatcher NetworkDispatcher { private get; set; }

	private PingRequestData pingData;
}
