/*
 * WithValue stores a string that Execute passes to the injected ChannelHub's SetValue; Execute
 * alone passes null.
 */
using Svelto.Command;
using Svelto.IoC;

internal sealed class SetValueCommand : ICommand
{
	private string     _value;
	private ChannelHub _remoteService;

	[Inject]
	internal ChannelHub RemoteService { private get { return _remoteService; } set { _remoteService = value; } }

	public ICommand WithValue(string value)
	{
		_value = value;
		return this;
	}

	public void Execute()
	{
		RemoteService.SetValue(_value);
	}
}
