using Svelto.Command;

/// <summary>
/// A command that the network binders register for an event: it takes the message that the event
/// arrives with, if any. What each one does with it is not in these files.
/// </summary>
internal abstract class NetworkCommand<T> : ICommand, Svelto.Command.Dispatcher.IInjectableCommand where T : SerializableMessageBase
{
	protected T message;

	public ICommand Inject(object dependency)
	{
		message = dependency as T;
		return this;
	}

	public void Execute()
	{
	}
}
