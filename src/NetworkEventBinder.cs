/*
 * Builds the network context, command factory, event dispatcher, event bus and room connection
 * from the container. It then registers a command for each remote and local network event. Begin
 * opens the room connection and End closes it. All objects are created in the constructor, so
 * Begin and End need no other setup call.
 */
using RCNetwork.Events;
using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Binds network and local events to their commands and manages the room connection.
/// </summary>
sealed class NetworkEventBinder : IFrameworkComponent
{
    private IContainer _container;
    private INetworkConnector _roomConnection;
    private INetworkContext _networkContext;
    private NetworkGameEventBus _gameEventBus;
    private INetworkEventDispatcher _eventDispatcher;
    private CommandFactory _cachedCommandFactory;

	public NetworkEventBinder(IContainer container)
    {
        _container = container;
        // SetupEngines must run first, because SetupEvents uses the dispatcher, bus, context and
        // command factory it creates.
        SetupEngines();
        SetupEvents();
    }

    public void Begin()
    {
        _roomConnection.Connect(string.Empty, 0, null);
    }

    public void End()
    {
        _roomConnection.Disconnect();
    }

	/// <summary>
	/// The bus built here is cast to NetworkGameEventBus and given the dispatcher. The connection
	/// is built last because it takes both the context and the dispatcher.
	/// </summary>
	void SetupEngines()
    {
        _networkContext = new NetworkContext();

        _cachedCommandFactory = _container.Build<CommandFactory>();

        _eventDispatcher = _container.Build<INetworkEventDispatcher>();

        // The `as` cast yields null if the container builds a different GameEventBus type. The
        // next line would then throw.
        _gameEventBus = _container.Build<GameEventBus>() as NetworkGameEventBus;

        _gameEventBus.eventDispatcher = _eventDispatcher;

        // Gets the same dispatcher the remote subscriptions below register on.
        _roomConnection = new NetworkRoomConnection(_networkContext, _eventDispatcher);
    }

    void SetupEvents()
    {
        SetupNetworkLocalEvents(_networkContext);
        // The bus passed in is the same object as the field, so the Add calls on either name
        // register on one bus.
        SetupNetworkRemoteEvents(_gameEventBus);
    }

    /// <summary>
    /// Events are registered in two ways: Subscribe on the dispatcher, or Add on the event bus.
    /// Each registration gets its own command, built once here by the cached factory.
    /// </summary>
    void SetupNetworkRemoteEvents(GameEventBus eventBus)
    {
        _eventDispatcher.Subscribe<EmptyNetworkData>(NetworkEvent.MachineDestroyed, _cachedCommandFactory.Build<MachineDestroyedCommand>());
        _eventDispatcher.Subscribe<SerializableMessageBase>(NetworkEvent.RequestRespawnPoint, _cachedCommandFactory.Build<RequestRespawnPointCommand>());
        eventBus.Add<FreeRespawnPointData>(NetworkEvent.FreeRespawnPoint, _cachedCommandFactory.Build<FreeRespawnPointCommand>());
        // Unlike the other bus commands, this one is switched to the network context before
        // registration.
        eventBus.Add<FreeRespawnPointData>(NetworkEvent.FreeSpawnPoint, _cachedCommandFactory.Build<FreeSpawnPointCommand>().ChangeContext(_networkContext));

        _gameEventBus.Add<TeamDeathMathData>(NetworkEvent.TeamDeathMatchState, _cachedCommandFactory.Build<TeamDeathMatchStateCommand>()); 
        _gameEventBus.Add<CurrentGameTimeData>(NetworkEvent.CurrentGameTime, _cachedCommandFactory.Build<CurrentGameTimeCommand>());
        _gameEventBus.Add<EmptyNetworkData>(NetworkEvent.GameWon, _cachedCommandFactory.Build<GameWonCommand>());
        _gameEventBus.Add<GameEndStateMessage>(NetworkEvent.GameLost, _cachedCommandFactory.Build<GameLostCommand>());
        _gameEventBus.Add<UpdateGameStatsData>(NetworkEvent.UpdateGameStats, _cachedCommandFactory.Build<UpdateGameStatsCommand>());

        _gameEventBus.Add<GameModeSettingsData>(NetworkEvent.GameModeSettings, _cachedCommandFactory.Build<GameModeSettingsCommand>());
        _eventDispatcher.Subscribe<SerializableMessageBase>(NetworkEvent.OnPlayerConnectedToServer, _cachedCommandFactory.Build<OnPlayerConnectedToServerCommand>());

        _eventDispatcher.Subscribe<DamageCubeData>(NetworkEvent.DamageCube, _cachedCommandFactory.Build<DamageCubeCommand>());
        _gameEventBus.Add<DamageCubeData>(NetworkEvent.DestroyCube, _cachedCommandFactory.Build<DestroyCubeCommand>());

        _eventDispatcher.Subscribe<HealSelfData>(NetworkEvent.HealSelf, _cachedCommandFactory.Build<HealSelfCommand>());
        // Uses IntListData, which writes each value as a single byte.
        _eventDispatcher.Subscribe<IntListData>(NetworkEvent.AssistBonusRequest, _cachedCommandFactory.Build<AssistBonusRequestCommand>());
        _eventDispatcher.Subscribe<BonusRequestData>(NetworkEvent.DestroyCubesBonusRequest, _cachedCommandFactory.Build<DestroyCubesBonusRequestCommand>());
        _eventDispatcher.Subscribe<BonusRequestData>(NetworkEvent.ProtectTeamMateBonusRequest, _cachedCommandFactory.Build<ProtectTeamMateBonusRequestCommand>());
        _eventDispatcher.Subscribe<BonusRequestData>(NetworkEvent.HealCubesBonusRequest, _cachedCommandFactory.Build<HealCubesStat>());
        _eventDispatcher.Subscribe<HealingAssistBonusRequestData>(NetworkEvent.HeallingAssistBonusRequest, _cachedCommandFactory.Build<HealingAssistBonusRequestCommand>());     
        _eventDispatcher.Subscribe<EmptyNetworkData>(NetworkEvent.AlignmentRectifierStarted, _cachedCommandFactory.Build<AlignmentRectifierStartedCommand>());
        _eventDispatcher.Subscribe<HealCubeData>(NetworkEvent.HealAlly, _cachedCommandFactory.Build<HealAllyCommand>());
    }

    /// <summary>
    /// Both commands are registered on the same local event, so a machine spawn triggers both of
    /// them.
    /// </summary>
    void SetupNetworkLocalEvents(INetworkContext context)
    {
        context.Add<NetworkLocalEvent>(NetworkLocalEvent.OnMachineSpawned, _cachedCommandFactory.Build<CreateCubeCategoriesCommand>());
        context.Add<NetworkLocalEvent>(NetworkLocalEvent.OnMachineSpawned, _cachedCommandFactory.Build<AddMachineIdToOriginalBlueprintCommand>());
    }
}
