using Svelto.Command;

/// <summary>
/// A command that the network binders register for an event: it takes the message that the event
/// arrives with, if any, and does nothing with it unless it overrides Execute.
/// </summary>
internal abstract class NetworkCommand<T> : ICommand, Svelto.Command.Dispatcher.IInjectableCommand where T : SerializableMessageBase
{
	protected T message;

	public ICommand Inject(object dependency)
	{
		message = dependency as T;
		return this;
	}

	public virtual void Execute()
	{
	}
}
