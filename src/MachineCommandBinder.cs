using RCNetwork.Events;
/// <summary>
/// Wires local and server network events to command handlers; the server-side set depends on the
/// game mode read when Initialise runs.
/// </summary>
internal abstract class MachineCommandBinder
{
    private CommandFactory _intentMachineProvider;
    private INetworkContext _networkEventRegistry;
    private GameEventBus _serversideReceiversDispatcher;
    protected MachineCommandBinder()
    {
    }
    /// <summary>
    /// Must be called once by the subclass; the three fields are set before registration because
    /// both listener methods read them.
    /// </summary>
    protected void Initialise(CommandFactory commandFactory, INetworkContext networkEventRegistry, GameEventBus serversideReceiversDispatcher)
    {
        this._intentMachineProvider = commandFactory;
        this._networkEventRegistry = networkEventRegistry;
        this._serversideReceiversDispatcher = serversideReceiversDispatcher;
        // Local listeners are registered before server listeners, so within the registry they come
        // first.
        this.AddLocalEventsListeners();
        this.AddNetworkEventsListeners();
    }
    /// <summary>
    /// Each Add builds a new command instance, so an event registered twice gets two separate
    /// handlers rather than one shared one.
    /// </summary>
    void AddLocalEventsListeners()
    {
        // Three commands hang off OnMachineSpawned; they are registered in this order and nothing
        // here reorders them.
        this._networkEventRegistry.Add<NetworkLocalEvent>(NetworkLocalEvent.OnMachineSpawned, this._intentMachineProvider.Build<WeaponMachineInitialiseCommand>());
        this._networkEventRegistry.Add<NetworkLocalEvent>(NetworkLocalEvent.OnMachineSpawned, this._intentMachineProvider.Build<LastVictimPlayerIdInitialiseCommand>());
        this._networkEventRegistry.Add<NetworkLocalEvent>(NetworkLocalEvent.OnMachineSpawned, this._intentMachineProvider.Build<LocalPlayerTeamInitialiseCommand>());
        // Connection loss and disconnection both run ConnectionTask and then
        // DisconnectFromLobbyCommand, each with its own command instance per event.
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnConnectionLost, this._intentMachineProvider.Build<ConnectionTask>());
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnDisconnectedFromServer, this._intentMachineProvider.Build<ConnectionTask>());
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnConnectionLost, this._intentMachineProvider.Build<DisconnectFromLobbyCommand>());
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnDisconnectedFromServer, this._intentMachineProvider.Build<DisconnectFromLobbyCommand>());
        // Only OnConnectedToServer starts the mode network time command.
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnConnectedToServer, this._intentMachineProvider.Build<ModeNetworkTimeNetworkCommandClientDispatcher>());
    }
    /// <summary>
    /// Registers server message handlers for the current game mode, then the handlers shared by all
    /// modes.
    /// </summary>
    private void AddNetworkEventsListeners()
    {
        // The mode is read once here; a mode change later does not re-register handlers.
        GameModeType currentGameModeType = PanelControllerService.GetGameMode();
        // A mode with no case gets only the shared handlers after the switch.
        switch (currentGameModeType)
        {
        // Normal mode registers three commands on TimeToGameStart; the shared section below adds a
        // fourth for the same event.
        case GameModeType.Normal:
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.TimeToGameStart, this._intentMachineProvider.Build<GameTimeClientCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.TimeToGameStart, this._intentMachineProvider.Build<GameTerminateDisplayClientCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.TimeToGameStart, this._intentMachineProvider.Build<WaitForGameStartClientCommand>());
            this._serversideReceiversDispatcher.Add<TeamBaseDataMessage>(NetworkEvent.TeamBase, this._intentMachineProvider.Build<SpawnBaseCommand>());
            this._serversideReceiversDispatcher.Add<CapturePointData>(NetworkEvent.RegisterCapturePoints, this._intentMachineProvider.Build<CapturePointSpawnCommand>());
            this._serversideReceiversDispatcher.Add<EqualizerMessage>(NetworkEvent.RegisterEqualizer, this._intentMachineProvider.Build<EqualizerClientCommand>());
            this._serversideReceiversDispatcher.Add<ShieldStateMsg>(NetworkEvent.SetShieldStates, this._intentMachineProvider.Build<ShieldStatesClientCommand>());
            this._serversideReceiversDispatcher.Add<SpawnPointMsg>(NetworkEvent.FreeRespawnPoint, this._intentMachineProvider.Build<FreeRespawnPointClientCommand>());
            this._serversideReceiversDispatcher.Add<SetRespawnWaitingTimeMsg>(NetworkEvent.SetRespawnWaitingTime, this._intentMachineProvider.Build<PlayerSpawnTimeClientCommand>());
            // Base destruction and time-out each have their own win and loss command in this mode.
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWonBaseDestroyed, this._intentMachineProvider.Build<TeamBaseCaptureCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLostBaseDestroyed, this._intentMachineProvider.Build<GameLostCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWon, this._intentMachineProvider.Build<GameWonClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLost, this._intentMachineProvider.Build<GameLostTimeOutClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderMsg>(NetworkEvent.SurrenderVoteStarted, this._intentMachineProvider.Build<SurrenderVoteStartClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderMsg>(NetworkEvent.CurrentSurrenderVotes, this._intentMachineProvider.Build<SurrenderCurrentVotesClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderDeclinedMessage>(NetworkEvent.SurrenderDeclined, this._intentMachineProvider.Build<TargetSelectionCommand>());
            this._serversideReceiversDispatcher.Add<SetSurrenderTimeMessage>(NetworkEvent.SetSurrenderTimes, this._intentMachineProvider.Build<SurrenderTimeLimitsBroadcastCommand>());
            this._serversideReceiversDispatcher.Add<IncomingBasePingMessage>(NetworkEvent.PlayerThreateningBase, this._intentMachineProvider.Build<IncomingBasePingClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.RemoteEnemySpotted, this._intentMachineProvider.Build<NotificationVisibleCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.CurrentGameTime, this._intentMachineProvider.Build<GameTimeForHudCommand>());
            this._serversideReceiversDispatcher.Add<GameModeSettingsMsg>(NetworkEvent.GameModeSettings, this._intentMachineProvider.Build<GameModeSettingsCommand>());
            this._serversideReceiversDispatcher.Add<StateSnapshot>(NetworkEvent.DamagedByEnemyShield, this._intentMachineProvider.Build<EnemyShieldNotificationCommand>());
            this._serversideReceiversDispatcher.Add<EqualizerNotificationMessage>(NetworkEvent.EqualizerNotification, this._intentMachineProvider.Build<EqualizerNotificationCommand>());
            this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.CapturePointProgress, this._intentMachineProvider.Build<CapturePointProgressChangedClient>());
            this._serversideReceiversDispatcher.Add<CapturePointNotificationMessage>(NetworkEvent.CapturePointNotification, this._intentMachineProvider.Build<CapturePointNotificationCommand>());
            break;
        // SuddenDeath registers no surrender, respawn or base handlers, so those messages reach
        // only the shared handlers below.
        case GameModeType.SuddenDeath:
            this._serversideReceiversDispatcher.Add<IncomingBasePingMessage>(NetworkEvent.PlayerThreateningBase, this._intentMachineProvider.Build<IncomingBasePingClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.RemoteEnemySpotted, this._intentMachineProvider.Build<NotificationVisibleCommand>());
            // A won game uses its own end UI here, while a lost game reuses the time-out loss
            // command.
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWon, this._intentMachineProvider.Build<SuddenDeathGameEndUIManager>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLost, this._intentMachineProvider.Build<GameLostTimeOutClientCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.CurrentGameTime, this._intentMachineProvider.Build<GameTimeForHudCommand>());
            this._serversideReceiversDispatcher.Add<GameModeSettingsMsg>(NetworkEvent.GameModeSettings, this._intentMachineProvider.Build<GameModeSettingsCommand>());
            break;
        // In Pit, CurrentGameTime goes to MatchEndCommand instead of the HUD time command used by
        // the other modes.
        case GameModeType.Pit:
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.CurrentGameTime, this._intentMachineProvider.Build<MatchEndCommand>());
            this._serversideReceiversDispatcher.Add<SpawnPointMsg>(NetworkEvent.FreeRespawnPoint, this._intentMachineProvider.Build<FreeRespawnPointClientCommand>());
            this._serversideReceiversDispatcher.Add<PitLeaderBoardUpdateEvent>(NetworkEvent.PitLeaderBoardUpdate, this._intentMachineProvider.Build<PitLeaderBoardUpdateClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWon, this._intentMachineProvider.Build<PitModeGameEndUIManager>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLost, this._intentMachineProvider.Build<PitModeGameLostUIManager>());
            this._serversideReceiversDispatcher.Add<SetRespawnWaitingTimeMsg>(NetworkEvent.SetRespawnWaitingTime, this._intentMachineProvider.Build<PlayerSpawnTimeClientCommand>());
            this._serversideReceiversDispatcher.Add<PitModeStateMessage>(NetworkEvent.PitModeState, this._intentMachineProvider.Build<PitModeStateClientCommand>());
            this._serversideReceiversDispatcher.Add<GameModeSettingsMsg>(NetworkEvent.GameModeSettings, this._intentMachineProvider.Build<GameModeSettingsCommand>());
            break;
        // Both team deathmatch variants share one handler set.
        case GameModeType.TeamDeathMatch:
        case GameModeType.BrawlTeamDeathmatch:
            this._serversideReceiversDispatcher.Add<SpawnPointMsg>(NetworkEvent.FreeRespawnPoint, this._intentMachineProvider.Build<FreeRespawnPointClientCommand>());
            this._serversideReceiversDispatcher.Add<SetRespawnWaitingTimeMsg>(NetworkEvent.SetRespawnWaitingTime, this._intentMachineProvider.Build<PlayerSpawnTimeClientCommand>());
            // Base-destroyed results reuse the plain won and lost commands, so both end paths look
            // the same to the player.
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWonBaseDestroyed, this._intentMachineProvider.Build<GameWonClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLostBaseDestroyed, this._intentMachineProvider.Build<GameLostTimeOutClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWon, this._intentMachineProvider.Build<GameWonClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLost, this._intentMachineProvider.Build<GameLostTimeOutClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderMsg>(NetworkEvent.SurrenderVoteStarted, this._intentMachineProvider.Build<SurrenderVoteStartClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderMsg>(NetworkEvent.CurrentSurrenderVotes, this._intentMachineProvider.Build<SurrenderCurrentVotesClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderDeclinedMessage>(NetworkEvent.SurrenderDeclined, this._intentMachineProvider.Build<TargetSelectionCommand>());
            this._serversideReceiversDispatcher.Add<SetSurrenderTimeMessage>(NetworkEvent.SetSurrenderTimes, this._intentMachineProvider.Build<SurrenderTimeLimitsBroadcastCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.RemoteEnemySpotted, this._intentMachineProvider.Build<NotificationVisibleCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.CurrentGameTime, this._intentMachineProvider.Build<GameTimeForHudCommand>());
            this._serversideReceiversDispatcher.Add<TeamDeathMatchStateMessage>(NetworkEvent.TeamDeathMatchState, this._intentMachineProvider.Build<TeamDeathMatchStateClientCommand>());
            // GameModeSettings is read as BrawlGameModeSettingsMsg in these modes and as
            // GameModeSettingsMsg elsewhere.
            this._serversideReceiversDispatcher.Add<BrawlGameModeSettingsMsg>(NetworkEvent.GameModeSettings, this._intentMachineProvider.Build<BrawlModeSettingsClientCommand>());
            break;
        }
        // Everything from here is registered in every mode, including ones with no case above.
        this._serversideReceiversDispatcher.Add<FullHealMessage>(NetworkEvent.PostFullHeal, this._intentMachineProvider.Build<FullHealNotificationCommand>());
        this._serversideReceiversDispatcher.Add<GameScoreMsg>(NetworkEvent.SetFinalGameScore, this._intentMachineProvider.Build<GameScoreMsgClientCommand>());
        this._serversideReceiversDispatcher.Add<MatchStatsMessage>(NetworkEvent.UpdateGameStats, this._intentMachineProvider.Build<InGameStatisticsUpdateClientCommand>());
        this._serversideReceiversDispatcher.Add<SerializableMessageBase>(NetworkEvent.BonusesFlushDone, this._intentMachineProvider.Build<BonusFlushDoneClientCommand>());
        this._serversideReceiversDispatcher.Add<SerializableMessageBase>(NetworkEvent.SendBonus, this._intentMachineProvider.Build<BonusClientCommand>());
        this._serversideReceiversDispatcher.Add<ClientInitialisationMsg>(NetworkEvent.InitialiseGameStats, this._intentMachineProvider.Build<GameStatisticsInitClientCommand>());
        // This command also receives the local event registry, unlike the other commands built
        // here.
        this._serversideReceiversDispatcher.Add<SpawnPointMsg>(NetworkEvent.FreeSpawnPoint, this._intentMachineProvider.Build<FreeSpawnPointClientCommand>().SetEventRegistry(this._networkEventRegistry));
        this._serversideReceiversDispatcher.Add<NetworkID>(NetworkEvent.RegisterNewMachine, this._intentMachineProvider.Build<MachineExistsOrFutureCreationClientCommand>());
        this._serversideReceiversDispatcher.Add<RemoteRegisteredEntity>(NetworkEvent.RegisterExistingMachine, this._intentMachineProvider.Build<RegisterExistingMachineClientCommand>());
        this._serversideReceiversDispatcher.Add<IntPayload>(NetworkEvent.ClientUnregistered, this._intentMachineProvider.Build<UnregisterRemoteClientCommand>());
        this._serversideReceiversDispatcher.Add<PlayerIdMessage>(NetworkEvent.MachineDestroyedConfirmed, this._intentMachineProvider.Build<MachineDestroyConfirmedClientCommand>());
        this._serversideReceiversDispatcher.Add<PlayerMove>(NetworkEvent.OnServerReceivedInputChange, this._intentMachineProvider.Build<NewServerInputIntAxisReceivedClientCommand>());
        this._serversideReceiversDispatcher.Add<DestroyCube>(NetworkEvent.DestroyCube, this._intentMachineProvider.Build<DestroyCubeClientCommand>());
        this._serversideReceiversDispatcher.Add<WeaponEffectMessage>(NetworkEvent.FireWeaponEffect, this._intentMachineProvider.Build<FireWeaponEffectClientCommand>());
        this._serversideReceiversDispatcher.Add<FireModelEffect>(NetworkEvent.FireMiss, this._intentMachineProvider.Build<ReceivedFireMissClientCommand>());
        this._serversideReceiversDispatcher.Add<MultipleFireModelEffect>(NetworkEvent.MultipleFireMisses, this._intentMachineProvider.Build<MultipleFireMissesClientCommand>());
        // Adds one more TimeToGameStart handler; in Normal mode it comes after the three
        // registered in the switch.
        this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.TimeToGameStart, this._intentMachineProvider.Build<MarkRegistrationForTimeCountDownClientCommand>());
        this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.EndGame, this._intentMachineProvider.Build<GameEndTimeOutClientCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseState, this._intentMachineProvider.Build<TeamBaseStateCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseCaptureStart, this._intentMachineProvider.Build<TeamBaseCaptureStartCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseCaptureReset, this._intentMachineProvider.Build<TeamBaseCaptureResetCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseCaptureStop, this._intentMachineProvider.Build<TeamBaseCaptureStopCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseSectionComplete, this._intentMachineProvider.Build<TeamBaseSectionCompleteCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseFinalSectionComplete, this._intentMachineProvider.Build<TeamBaseFinalSectionCompleteCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseInitialise, this._intentMachineProvider.Build<TeamBaseInitialiseCommand>());
        this._serversideReceiversDispatcher.Add<PingRequestData>(NetworkEvent.GetClientPings, this._intentMachineProvider.Build<SetClientPingCommand>());
        this._serversideReceiversDispatcher.Add<PingRequestData>(NetworkEvent.SetClientPing, this._intentMachineProvider.Build<SetClientPingClientCommand>());
        // Runs before the client's machine is unregistered, as its name requires, so it must not
        // depend on that machine being removed.
        this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.OnClientExitWorld, this._intentMachineProvider.Build<ExtractMachineBeforeUnregisterClientCommand>());
        this._serversideReceiversDispatcher.Add<ErrorPopupData>(NetworkEvent.WarnPlayer, this._intentMachineProvider.Build<ErrorDialogCommand>());
        this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.AlignmentRectifierStarted, this._intentMachineProvider.Build<ARUIClientCommand>());
        this._serversideReceiversDispatcher.Add<MapPingMessage>(NetworkEvent.MapPingEvent, this._intentMachineProvider.Build<MapPingClientCommand>());
        this._serversideReceiversDispatcher.Add<HealSelfResult>(NetworkEvent.HealSelfResponse, this._intentMachineProvider.Build<HealSelfResponseClientCommand>());
        this._serversideReceiversDispatcher.Add<DestroyHealthCubeMsg>(NetworkEvent.DestroyHealCubesPointsAwarded, this._intentMachineProvider.Build<HealCubeDestroyResultClientCommand>());
        this._serversideReceiversDispatcher.Add<PlayerIdMessage>(NetworkEvent.ConfirmedKill, this._intentMachineProvider.Build<KillConfirmationClientCommand>());
        this._serversideReceiversDispatcher.Add<LockOnNotificationMessage>(NetworkEvent.LockOnNotificationBroadcast, this._intentMachineProvider.Build<LockOnNotificationClientCommand>());
        this._serversideReceiversDispatcher.Add<SpawnShieldMsgData>(NetworkEvent.SpawnShield, this._intentMachineProvider.Build<ShieldClientCommand>());
        this._serversideReceiversDispatcher.Add<SingleByteValue>(NetworkEvent.MakeInvisible, this._intentMachineProvider.Build<MakeInvisibleClientCommand>());
        this._serversideReceiversDispatcher.Add<SingleByteValue>(NetworkEvent.MakeVisible, this._intentMachineProvider.Build<MakeVisibleClientCommand>());
        this._serversideReceiversDispatcher.Add<TeleportEffect>(NetworkEvent.ActivateTeleportEffect, this._intentMachineProvider.Build<ActivateTeleportClientCommand>());
        this._serversideReceiversDispatcher.Add<EmpLocatorData>(NetworkEvent.SpawnEmpLocator, this._intentMachineProvider.Build<SpawnEmpLocatorClientCommand>());
        this._serversideReceiversDispatcher.Add<EmpEffectData>(NetworkEvent.SpawnEmpMachineEffect, this._intentMachineProvider.Build<SpawnEmpMachineEffectClientCommand>());
        this._serversideReceiversDispatcher.Add<RequestedWeapons>(NetworkEvent.BroadcastWeaponSelect, this._intentMachineProvider.Build<BroadcastWeaponSelectClientCommand>());
        this._serversideReceiversDispatcher.Add<SpawnRequestData>(NetworkEvent.StopNanoBeam, this._intentMachineProvider.Build<SpawnGameObjectCommand>());
        this._serversideReceiversDispatcher.Add<HealAllyResultData>(NetworkEvent.HealAllyResponse, this._intentMachineProvider.Build<HealAllyResponseClientCommand>());
        this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.EnergyModuleActivated, this._intentMachineProvider.Build<EnergyModuleActivationClientCommand>());
        this._serversideReceiversDispatcher.Add<DelayParameter>(NetworkEvent.BroadcastLoadingProgress, this._intentMachineProvider.Build<LoadingProgressUpdateClientCommand>());
        this._serversideReceiversDispatcher.Add<SerializableMessageBase>(NetworkEvent.GameAborted, this._intentMachineProvider.Build<GameAbortMessageClientCommand>());
    }
}
