using Svelto.Command;

// The commands that the lobby and the battle start-up build and no file defines: each keeps what it
// is given; what it goes on to do is not in these files.

internal abstract class DataCommand<T> : IInjectableCommand<T>
{
	protected T data;

	public ICommand Inject(T value)
	{
		data = value;
		return this;
	}

	public void Execute()
	{
	}
}

internal sealed class MatchRejoinCommand : ICommand
{
	public void Execute()
	{
	}
}

internal sealed class HostConnectData
{
	public readonly string address;
	public readonly int port;
	public readonly NetworkConfig config;

	public HostConnectData(string address, int port, NetworkConfig config)
	{
		this.address = address;
		this.port = port;
		this.config = config;
	}
}

internal sealed class HostConnectCommand : DataCommand<HostConnectData>
{
}

internal sealed class ErrorScreenCommand : DataCommand<string>
{
}

internal sealed class GameplayInitCommand : DataCommand<bool>
{
}

internal sealed class LobbyJoinCommand : ICommand
{
	public void Execute()
	{
	}
}

internal sealed class OpenLobbyCommand : ICommand
{
	public void Execute()
	{
	}
}

internal sealed class ShowMessageCommand : ICommand
{
	private DelayParameter _delay;

	public ICommand SetDelay(DelayParameter delay)
	{
		_delay = delay;
		return this;
	}

	public void Execute()
	{
	}
}

internal sealed class UserSessionData
{
	public readonly string username;

	public UserSessionData(string username)
	{
		this.username = username;
	}
}

internal sealed class SessionStartCommand : DataCommand<UserSessionData>
{
}
