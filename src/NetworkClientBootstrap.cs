/*
 * Starts the game's network client once dependencies are injected, then polls its message router
 * on every tick. If the first client is not connected, Begin requests a reconnect through a
 * ConnectionTask. Otherwise it wires the router, event, service and sync binders to that client,
 * registers a NetworkSystem, initialises the command binder and announces the connection.
 * Framework destruction shuts down every network client.
 */
using RCNetwork.Events;
using Svelto.Context;
using Svelto.ES.Legacy;
using Svelto.IoC;
using UnityEngine.Networking;

internal sealed class NetworkClientBootstrap : MachineCommandBinder, IWaitForFrameworkDestruction, IDependenciesInjectedListener, IFrameworkComponent, Svelto.Ticker.Legacy.ITickable
{
    IEntitySystemContext _context;
    ClientMessageRouter _router;
    NetworkConfig _config;
    string _host;
    int _port;
    NetworkClient _client;
    GameEventBus _gameEvents;
    CommandFactory _commandFactory;
    LoadingIndicator _serviceRegistry;
    SyncTransmitter _transmitter;

    public NetworkClientBootstrap(IEntitySystemContext context, string host, int port, NetworkConfig config)
    {
        _host = host;
        _port = port;
        _config = config;
        _context = context;
    }

    [Inject]
    internal GameEventBus GameEvents
    {
        private get { return _gameEvents; }
        set { _gameEvents = value; }
    }

    [Inject]
    internal CommandFactory CommandFactory
    {
        private get { return _commandFactory; }
        set { _commandFactory = value; }
    }

    [Inject]
    internal LoadingIndicator ServiceRegistry
    {
        private get { return _serviceRegistry; }
        set { _serviceRegistry = value; }
    }

    [Inject]
    internal SyncTransmitter Transmitter
    {
        private get { return _transmitter; }
        set { _transmitter = value; }
    }

    public void OnDependenciesInjected()
    {
        // Connection runs here because it uses the injected command factory, event bus, registry and
        // transmitter.
        Begin();
    }

    public void Poll()
    {
        // The router exists only after a successful Begin, so polling before then does nothing.
        if (_router != null)
        {
            _router.Poll();
        }
    }

    public void Tick(float deltaSec)
    {
        Poll();
    }

    public void OnFrameworkDestroyed()
    {
        End();
    }

    public void End()
    {
        // ShutdownAll stops every NetworkClient, not only the one held in _client.
        NetworkClient.ShutdownAll();
    }

    void RegisterNetworkSystem()
    {
        _context.AddComponent(new NetworkSystem());
    }

    public void Begin()
    {
        var networkContext = new NetworkContext();
        // Requires at least one entry in NetworkClient.allClients; only the first entry is used.
        _client = NetworkClient.allClients[0];

        if (!_client.isConnected)
        {
            Utility.Console.LogError(StringTable2.GetString(302687201), true);
            // On this path no router is created, so later ticks poll nothing.
            CommandFactory.Build<ConnectionTask>().Execute();
            return;
        }

        INetworkHandler handler = new NetworkHandler(networkContext, true);
        handler.Configure(_host, _port);

        var session = new NetworkSession(_client, handler);
        session.SetMaxDelay(_config.MaxDelay);

        _router = new ClientMessageRouter(_client);
        // The event bus is passed cast to INetworkEntityRegistry, and the as cast yields null if
        // the bus does not implement that interface.
        new ClientEventBinder(_client, GameEvents as INetworkEntityRegistry);
        ServiceRegistry.Register(new ClientServiceTask(_client));
        new ClientSyncBinder(_client, Transmitter);

        RegisterNetworkSystem();
        // Initialise runs only after every binder and the NetworkSystem are in place, and the
        // connected event is broadcast last on the same context.
        Initialise(CommandFactory, networkContext, GameEvents);

        networkContext.Broadcast<NetworkEvent>(NetworkEvent.OnConnectedToServer);
    }
}
