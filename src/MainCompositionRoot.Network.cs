using UnityEngine.Networking;

/// <summary>
/// The network: the command factory, the event bus with the dispatcher it sends and routes
/// through, and the battle's connection once the lobby has joined a match.
/// </summary>
internal sealed partial class MainCompositionRoot
{
	partial void InstallNetwork()
	{
		_container.Bind<CommandFactory>().AsSingle<ContainerCommandFactory>();
		_container.Bind<INetworkEventDispatcher>().AsSingle<NetworkEventDispatcher>();
		_container.Bind<GameEventBus>().AsSingle<NetworkGameEventBus>();
		_container.BindSelf<SyncTransmitter>();
		_container.BindSelf<LoadingIndicator>();
	}

	/// <summary>
	/// Opens the client to the battle's server; once connected, the bootstrap binds the server's
	/// messages to their commands and is polled each frame, and the server is asked to check the
	/// game joined. False when no server answers at the address.
	/// </summary>
	private bool OpenBattleConnection(string host, int port, NetworkConfig config)
	{
		NetworkClient client = new NetworkClient();
		client.Connect(host, port);
		if (!client.isConnected)
		{
			client.Shutdown();
			return false;
		}
		NetworkClientBootstrap bootstrap = new NetworkClientBootstrap(_container.Build<InputManager>(), host, port, config);
		_container.Inject(bootstrap);
		_ticker.Add(bootstrap);
		_container.Build<CommandFactory>().Build<ValidateGameGuidCommand>().Execute();
		return true;
	}
}
