/// <summary>
/// Generic event publishing: dispatch or publish with a command, or publish alone or with an object
/// array of parameters.
/// </summary>
internal interface IMessageBus
{
	void DispatchWithCommand<T>(T eventCode, Svelto.Command.ICommand command);
	void PublishWithCommand<T>(T eventCode, Svelto.Command.ICommand command);
	void Publish<T>(T eventCode);
	void Publish<T>(T eventCode, object[] parameters);
}
