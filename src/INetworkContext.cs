/// <summary>
/// The client's own network events (connected, a machine spawned): the commands added for an event
/// run when it is broadcast.
/// </summary>
internal interface INetworkContext
{
	void Add<TEvent>(TEvent networkEvent, Svelto.Command.ICommand command);
	void Broadcast<TEvent>(TEvent networkEvent);
}
