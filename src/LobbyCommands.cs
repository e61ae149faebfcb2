using Svelto.Command;

// The commands that the lobby and the battle start-up build and no file defines: each keeps what it
// is given; what it goes on to do is not in these files.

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

internal sealed class HostConnectCommand : IInjectableCommand<HostConnectData>
{
	private HostConnectData _host;

	public ICommand Inject(HostConnectData host)
	{
		_host = host;
		return this;
	}

	public void Execute()
	{
	}
}

internal sealed class ErrorScreenCommand : IInjectableCommand<string>
{
	private string _message;

	public ICommand Inject(string message)
	{
		_message = message;
		return this;
	}

	public void Execute()
	{
	}
}

internal sealed class GameplayInitCommand : IInjectableCommand<bool>
{
	private bool _backToMenu;

	public ICommand Inject(bool backToMenu)
	{
		_backToMenu = backToMenu;
		return this;
	}

	public void Execute()
	{
	}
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

internal sealed class SessionStartCommand : IInjectableCommand<UserSessionData>
{
	private UserSessionData _session;

	public ICommand Inject(UserSessionData session)
	{
		_session = session;
		return this;
	}

	public void Execute()
	{
	}
}
