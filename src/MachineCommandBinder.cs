/*
 * Registers the game client's commands against local network events and server messages. A
 * subclass passes a command factory and two registries to Initialise, which stores them and then
 * adds local listeners to the event registry and message listeners to the server-side dispatcher.
 * Which message listeners are added depends on the game mode read at that moment, and a shared set
 * is added afterwards for every mode. Each registration builds its command through the factory, so
 * two events wired to the same command type each get their own Build call.
 */
using RCNetwork.Events;
/// <summary>
/// The class is abstract with a protected constructor, so only subclasses create it, and no
/// registration exists until a subclass calls Initialise.
/// </summary>
internal abstract class MachineCommandBinder
{
    /// <summary>
    /// Source of every command registered here; it is set only by Initialise.
    /// </summary>
    private CommandFactory _commandFactory;
    /// <summary>
    /// Receives the local connection and spawn listeners, and is also handed to the FreeSpawnPoint
    /// command.
    /// </summary>
    private INetworkContext _networkEventRegistry;
    /// <summary>
    /// Receives every listener in this class for messages from the server, keyed by NetworkEvent
    /// and payload type.
    /// </summary>
    private GameEventBus _serversideReceiversDispatcher;
    protected MachineCommandBinder()
    {
    }
    /// <summary>
    /// The three fields must be assigned before the two Add methods run, because both read them.
    /// Calling Initialise a second time repeats every Add call against whatever registries it is
    /// given.
    /// </summary>
    protected void Initialise(CommandFactory commandFactory, INetworkContext networkEventRegistry, GameEventBus serversideReceiversDispatcher)
    {
        this._commandFactory = commandFactory;
        this._networkEventRegistry = networkEventRegistry;
        this._serversideReceiversDispatcher = serversideReceiversDispatcher;
        this.AddLocalEventsListeners();
        this.AddNetworkEventsListeners();
    }
    /// <summary>
    /// It has no access modifier, so it is private like the method below.
    /// </summary>
    void AddLocalEventsListeners()
    {
        // Three initialise commands share OnMachineSpawned, added in this order: weapon machine,
        // last victim, local player team.
        this._networkEventRegistry.Add<NetworkLocalEvent>(NetworkLocalEvent.OnMachineSpawned, this._commandFactory.Build<WeaponMachineInitialiseCommand>());
        this._networkEventRegistry.Add<NetworkLocalEvent>(NetworkLocalEvent.OnMachineSpawned, this._commandFactory.Build<LastVictimPlayerIdInitialiseCommand>());
        this._networkEventRegistry.Add<NetworkLocalEvent>(NetworkLocalEvent.OnMachineSpawned, this._commandFactory.Build<LocalPlayerTeamInitialiseCommand>());
        // Connection loss and disconnection get the same two command types, but Build is called
        // once per event, so ConnectionTask and DisconnectFromLobbyCommand are each requested
        // twice.
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnConnectionLost, this._commandFactory.Build<ConnectionTask>());
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnDisconnectedFromServer, this._commandFactory.Build<ConnectionTask>());
        // For both events, ConnectionTask is added before DisconnectFromLobbyCommand.
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnConnectionLost, this._commandFactory.Build<DisconnectFromLobbyCommand>());
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnDisconnectedFromServer, this._commandFactory.Build<DisconnectFromLobbyCommand>());
        // OnConnectedToServer is the only local event tied to a successful connection, and it gets
        // just the network-time dispatcher.
        this._networkEventRegistry.Add<NetworkEvent>(NetworkEvent.OnConnectedToServer, this._commandFactory.Build<ModeNetworkTimeNetworkCommandClientDispatcher>());
    }
    /// <summary>
    /// Adds listeners keyed by NetworkEvent with a payload type argument. The mode-specific set
    /// comes first and the shared set comes after the switch.
    /// </summary>
    private void AddNetworkEventsListeners()
    {
        // The mode is read once, when Initialise runs, so a later mode change does not alter what
        // was registered here.
        GameModeType currentGameModeType = PanelControllerService.GetGameMode();
        // There is no default branch, so a mode not listed here gets only the shared listeners
        // after the switch.
        switch (currentGameModeType)
        {
        // Normal mode has the fullest set: start countdown, team bases, capture points, equalizer,
        // shield states, respawn timing, surrender voting and base threat pings. It is the only
        // branch with capture point, equalizer and shield state listeners.
        case GameModeType.Normal:
            // In Normal mode TimeToGameStart gets these three commands, and the shared
            // MarkRegistrationForTimeCountDownClientCommand is added after the switch. That makes
            // four registrations in Normal mode and one in every other mode.
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.TimeToGameStart, this._commandFactory.Build<GameTimeClientCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.TimeToGameStart, this._commandFactory.Build<GameTerminateDisplayClientCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.TimeToGameStart, this._commandFactory.Build<WaitForGameStartClientCommand>());
            // Only this branch registers TeamBase. The TeamBaseState and capture events after the
            // switch are registered in all modes.
            this._serversideReceiversDispatcher.Add<TeamBaseDataMessage>(NetworkEvent.TeamBase, this._commandFactory.Build<SpawnBaseCommand>());
            this._serversideReceiversDispatcher.Add<CapturePointData>(NetworkEvent.RegisterCapturePoints, this._commandFactory.Build<CapturePointSpawnCommand>());
            this._serversideReceiversDispatcher.Add<EqualizerMessage>(NetworkEvent.RegisterEqualizer, this._commandFactory.Build<EqualizerClientCommand>());
            this._serversideReceiversDispatcher.Add<ShieldStateMsg>(NetworkEvent.SetShieldStates, this._commandFactory.Build<ShieldStatesClientCommand>());
            // FreeRespawnPoint and SetRespawnWaitingTime are also registered by Pit and both team
            // deathmatch modes, but not by SuddenDeath.
            this._serversideReceiversDispatcher.Add<SpawnPointMsg>(NetworkEvent.FreeRespawnPoint, this._commandFactory.Build<FreeRespawnPointClientCommand>());
            this._serversideReceiversDispatcher.Add<SetRespawnWaitingTimeMsg>(NetworkEvent.SetRespawnWaitingTime, this._commandFactory.Build<PlayerSpawnTimeClientCommand>());
            // In this mode base destruction maps to its own commands, TeamBaseCaptureCommand and
            // GameLostCommand, while GameWon and GameLost use GameWonClientCommand and
            // GameLostTimeOutClientCommand.
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWonBaseDestroyed, this._commandFactory.Build<TeamBaseCaptureCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLostBaseDestroyed, this._commandFactory.Build<GameLostCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWon, this._commandFactory.Build<GameWonClientCommand>());
            // GameLostTimeOutClientCommand handles GameLost in every listed mode except Pit.
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLost, this._commandFactory.Build<GameLostTimeOutClientCommand>());
            // Surrender voting is registered only here and in the team deathmatch branch, with the
            // same four command types in both.
            this._serversideReceiversDispatcher.Add<SurrenderMsg>(NetworkEvent.SurrenderVoteStarted, this._commandFactory.Build<SurrenderVoteStartClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderMsg>(NetworkEvent.CurrentSurrenderVotes, this._commandFactory.Build<SurrenderCurrentVotesClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderDeclinedMessage>(NetworkEvent.SurrenderDeclined, this._commandFactory.Build<TargetSelectionCommand>());
            this._serversideReceiversDispatcher.Add<SetSurrenderTimeMessage>(NetworkEvent.SetSurrenderTimes, this._commandFactory.Build<SurrenderTimeLimitsBroadcastCommand>());
            // PlayerThreateningBase is also registered in SuddenDeath, but not in Pit or team
            // deathmatch.
            this._serversideReceiversDispatcher.Add<IncomingBasePingMessage>(NetworkEvent.PlayerThreateningBase, this._commandFactory.Build<IncomingBasePingClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.RemoteEnemySpotted, this._commandFactory.Build<NotificationVisibleCommand>());
            // CurrentGameTime feeds the HUD timer here, in SuddenDeath and in team deathmatch; Pit
            // sends the same event to MatchEndCommand instead.
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.CurrentGameTime, this._commandFactory.Build<GameTimeForHudCommand>());
            // Normal, SuddenDeath and Pit decode GameModeSettings as GameModeSettingsMsg, while
            // the team deathmatch branch uses BrawlGameModeSettingsMsg with a different command.
            this._serversideReceiversDispatcher.Add<GameModeSettingsMsg>(NetworkEvent.GameModeSettings, this._commandFactory.Build<GameModeSettingsCommand>());
            this._serversideReceiversDispatcher.Add<StateSnapshot>(NetworkEvent.DamagedByEnemyShield, this._commandFactory.Build<EnemyShieldNotificationCommand>());
            this._serversideReceiversDispatcher.Add<EqualizerNotificationMessage>(NetworkEvent.EqualizerNotification, this._commandFactory.Build<EqualizerNotificationCommand>());
            this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.CapturePointProgress, this._commandFactory.Build<CapturePointProgressChangedClient>());
            this._serversideReceiversDispatcher.Add<CapturePointNotificationMessage>(NetworkEvent.CapturePointNotification, this._commandFactory.Build<CapturePointNotificationCommand>());
            break;
        // SuddenDeath has no start countdown, base, respawn or surrender listeners of its own. Its
        // GameWon goes to SuddenDeathGameEndUIManager, while GameLost matches Normal.
        case GameModeType.SuddenDeath:
            this._serversideReceiversDispatcher.Add<IncomingBasePingMessage>(NetworkEvent.PlayerThreateningBase, this._commandFactory.Build<IncomingBasePingClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.RemoteEnemySpotted, this._commandFactory.Build<NotificationVisibleCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWon, this._commandFactory.Build<SuddenDeathGameEndUIManager>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLost, this._commandFactory.Build<GameLostTimeOutClientCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.CurrentGameTime, this._commandFactory.Build<GameTimeForHudCommand>());
            this._serversideReceiversDispatcher.Add<GameModeSettingsMsg>(NetworkEvent.GameModeSettings, this._commandFactory.Build<GameModeSettingsCommand>());
            break;
        // Pit has no mode-specific base or surrender listeners. It adds its own leaderboard and
        // mode state messages.
        case GameModeType.Pit:
            // Here the server's game time reaches MatchEndCommand, not the HUD timer command that
            // the other branches use.
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.CurrentGameTime, this._commandFactory.Build<MatchEndCommand>());
            this._serversideReceiversDispatcher.Add<SpawnPointMsg>(NetworkEvent.FreeRespawnPoint, this._commandFactory.Build<FreeRespawnPointClientCommand>());
            this._serversideReceiversDispatcher.Add<PitLeaderBoardUpdateEvent>(NetworkEvent.PitLeaderBoardUpdate, this._commandFactory.Build<PitLeaderBoardUpdateClientCommand>());
            // GameWon and GameLost go to two separate Pit UI managers. This is the only branch
            // where neither event uses GameWonClientCommand or GameLostTimeOutClientCommand.
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWon, this._commandFactory.Build<PitModeGameEndUIManager>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLost, this._commandFactory.Build<PitModeGameLostUIManager>());
            this._serversideReceiversDispatcher.Add<SetRespawnWaitingTimeMsg>(NetworkEvent.SetRespawnWaitingTime, this._commandFactory.Build<PlayerSpawnTimeClientCommand>());
            this._serversideReceiversDispatcher.Add<PitModeStateMessage>(NetworkEvent.PitModeState, this._commandFactory.Build<PitModeStateClientCommand>());
            this._serversideReceiversDispatcher.Add<GameModeSettingsMsg>(NetworkEvent.GameModeSettings, this._commandFactory.Build<GameModeSettingsCommand>());
            break;
        // Both team deathmatch variants fall into one branch and get identical registrations.
        case GameModeType.TeamDeathMatch:
        case GameModeType.BrawlTeamDeathmatch:
            this._serversideReceiversDispatcher.Add<SpawnPointMsg>(NetworkEvent.FreeRespawnPoint, this._commandFactory.Build<FreeRespawnPointClientCommand>());
            this._serversideReceiversDispatcher.Add<SetRespawnWaitingTimeMsg>(NetworkEvent.SetRespawnWaitingTime, this._commandFactory.Build<PlayerSpawnTimeClientCommand>());
            // Base-destroyed events reuse the plain win and loss commands, so a base win or loss
            // is handled like GameWon or GameLost.
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWonBaseDestroyed, this._commandFactory.Build<GameWonClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLostBaseDestroyed, this._commandFactory.Build<GameLostTimeOutClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameWon, this._commandFactory.Build<GameWonClientCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.GameLost, this._commandFactory.Build<GameLostTimeOutClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderMsg>(NetworkEvent.SurrenderVoteStarted, this._commandFactory.Build<SurrenderVoteStartClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderMsg>(NetworkEvent.CurrentSurrenderVotes, this._commandFactory.Build<SurrenderCurrentVotesClientCommand>());
            this._serversideReceiversDispatcher.Add<SurrenderDeclinedMessage>(NetworkEvent.SurrenderDeclined, this._commandFactory.Build<TargetSelectionCommand>());
            this._serversideReceiversDispatcher.Add<SetSurrenderTimeMessage>(NetworkEvent.SetSurrenderTimes, this._commandFactory.Build<SurrenderTimeLimitsBroadcastCommand>());
            this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.RemoteEnemySpotted, this._commandFactory.Build<NotificationVisibleCommand>());
            this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.CurrentGameTime, this._commandFactory.Build<GameTimeForHudCommand>());
            // TeamDeathMatchState is registered only in this branch.
            this._serversideReceiversDispatcher.Add<TeamDeathMatchStateMessage>(NetworkEvent.TeamDeathMatchState, this._commandFactory.Build<TeamDeathMatchStateClientCommand>());
            this._serversideReceiversDispatcher.Add<BrawlGameModeSettingsMsg>(NetworkEvent.GameModeSettings, this._commandFactory.Build<BrawlModeSettingsClientCommand>());
            break;
        }
        // Listeners from here on are added in every mode, including any mode without a case above.
        this._serversideReceiversDispatcher.Add<FullHealMessage>(NetworkEvent.PostFullHeal, this._commandFactory.Build<FullHealNotificationCommand>());
        this._serversideReceiversDispatcher.Add<GameScoreMsg>(NetworkEvent.SetFinalGameScore, this._commandFactory.Build<GameScoreMsgClientCommand>());
        this._serversideReceiversDispatcher.Add<MatchStatsMessage>(NetworkEvent.UpdateGameStats, this._commandFactory.Build<InGameStatisticsUpdateClientCommand>());
        // These two bonus events, like GameAborted below, are typed with SerializableMessageBase
        // itself rather than a specific message type.
        this._serversideReceiversDispatcher.Add<SerializableMessageBase>(NetworkEvent.BonusesFlushDone, this._commandFactory.Build<BonusFlushDoneClientCommand>());
        this._serversideReceiversDispatcher.Add<SerializableMessageBase>(NetworkEvent.SendBonus, this._commandFactory.Build<BonusClientCommand>());
        this._serversideReceiversDispatcher.Add<ClientInitialisationMsg>(NetworkEvent.InitialiseGameStats, this._commandFactory.Build<GameStatisticsInitClientCommand>());
        // This is the only command in this class given extra setup: it receives the local event
        // registry before being added.
        this._serversideReceiversDispatcher.Add<SpawnPointMsg>(NetworkEvent.FreeSpawnPoint, this._commandFactory.Build<FreeSpawnPointClientCommand>().SetEventRegistry(this._networkEventRegistry));
        // New machines and already existing machines arrive on separate events with different
        // payloads, NetworkID and RemoteRegisteredEntity.
        this._serversideReceiversDispatcher.Add<NetworkID>(NetworkEvent.RegisterNewMachine, this._commandFactory.Build<MachineExistsOrFutureCreationClientCommand>());
        this._serversideReceiversDispatcher.Add<RemoteRegisteredEntity>(NetworkEvent.RegisterExistingMachine, this._commandFactory.Build<RegisterExistingMachineClientCommand>());
        this._serversideReceiversDispatcher.Add<IntPayload>(NetworkEvent.ClientUnregistered, this._commandFactory.Build<UnregisterRemoteClientCommand>());
        this._serversideReceiversDispatcher.Add<PlayerIdMessage>(NetworkEvent.MachineDestroyedConfirmed, this._commandFactory.Build<MachineDestroyConfirmedClientCommand>());
        this._serversideReceiversDispatcher.Add<PlayerMove>(NetworkEvent.OnServerReceivedInputChange, this._commandFactory.Build<NewServerInputIntAxisReceivedClientCommand>());
        // Cube destruction and weapon effects are registered in every mode. FireMiss and
        // MultipleFireMisses carry single and batched miss payloads.
        this._serversideReceiversDispatcher.Add<DestroyCube>(NetworkEvent.DestroyCube, this._commandFactory.Build<DestroyCubeClientCommand>());
        this._serversideReceiversDispatcher.Add<WeaponEffectMessage>(NetworkEvent.FireWeaponEffect, this._commandFactory.Build<FireWeaponEffectClientCommand>());
        this._serversideReceiversDispatcher.Add<FireModelEffect>(NetworkEvent.FireMiss, this._commandFactory.Build<ReceivedFireMissClientCommand>());
        this._serversideReceiversDispatcher.Add<MultipleFireModelEffect>(NetworkEvent.MultipleFireMisses, this._commandFactory.Build<MultipleFireMissesClientCommand>());
        this._serversideReceiversDispatcher.Add<GameModeTimeStateMessage>(NetworkEvent.TimeToGameStart, this._commandFactory.Build<MarkRegistrationForTimeCountDownClientCommand>());
        // EndGame is handled by the same command in every mode, separately from the per-mode
        // GameWon and GameLost listeners.
        this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.EndGame, this._commandFactory.Build<GameEndTimeOutClientCommand>());
        // Seven team base events share the BaseDataMessage payload, each with its own command.
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseState, this._commandFactory.Build<TeamBaseStateCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseCaptureStart, this._commandFactory.Build<TeamBaseCaptureStartCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseCaptureReset, this._commandFactory.Build<TeamBaseCaptureResetCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseCaptureStop, this._commandFactory.Build<TeamBaseCaptureStopCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseSectionComplete, this._commandFactory.Build<TeamBaseSectionCompleteCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseFinalSectionComplete, this._commandFactory.Build<TeamBaseFinalSectionCompleteCommand>());
        this._serversideReceiversDispatcher.Add<BaseDataMessage>(NetworkEvent.TeamBaseInitialise, this._commandFactory.Build<TeamBaseInitialiseCommand>());
        // GetClientPings and SetClientPing both carry PingRequestData but go to two different
        // commands.
        this._serversideReceiversDispatcher.Add<PingRequestData>(NetworkEvent.GetClientPings, this._commandFactory.Build<SetClientPingCommand>());
        this._serversideReceiversDispatcher.Add<PingRequestData>(NetworkEvent.SetClientPing, this._commandFactory.Build<SetClientPingClientCommand>());
        // Several events here, including OnClientExitWorld, AlignmentRectifierStarted and
        // EnergyModuleActivated, reuse GameEndStateMessage as their payload type.
        this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.OnClientExitWorld, this._commandFactory.Build<ExtractMachineBeforeUnregisterClientCommand>());
        this._serversideReceiversDispatcher.Add<ErrorPopupData>(NetworkEvent.WarnPlayer, this._commandFactory.Build<ErrorDialogCommand>());
        this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.AlignmentRectifierStarted, this._commandFactory.Build<ARUIClientCommand>());
        this._serversideReceiversDispatcher.Add<MapPingMessage>(NetworkEvent.MapPingEvent, this._commandFactory.Build<MapPingClientCommand>());
        // Self-heal and ally-heal results arrive on separate events with their own payloads.
        this._serversideReceiversDispatcher.Add<HealSelfResult>(NetworkEvent.HealSelfResponse, this._commandFactory.Build<HealSelfResponseClientCommand>());
        this._serversideReceiversDispatcher.Add<DestroyHealthCubeMsg>(NetworkEvent.DestroyHealCubesPointsAwarded, this._commandFactory.Build<HealCubeDestroyResultClientCommand>());
        this._serversideReceiversDispatcher.Add<PlayerIdMessage>(NetworkEvent.ConfirmedKill, this._commandFactory.Build<KillConfirmationClientCommand>());
        this._serversideReceiversDispatcher.Add<LockOnNotificationMessage>(NetworkEvent.LockOnNotificationBroadcast, this._commandFactory.Build<LockOnNotificationClientCommand>());
        // SpawnShield is registered in all modes, unlike the SetShieldStates listener that only
        // Normal adds.
        this._serversideReceiversDispatcher.Add<SpawnShieldMsgData>(NetworkEvent.SpawnShield, this._commandFactory.Build<ShieldClientCommand>());
        // MakeInvisible and MakeVisible share the SingleByteValue payload.
        this._serversideReceiversDispatcher.Add<SingleByteValue>(NetworkEvent.MakeInvisible, this._commandFactory.Build<MakeInvisibleClientCommand>());
        this._serversideReceiversDispatcher.Add<SingleByteValue>(NetworkEvent.MakeVisible, this._commandFactory.Build<MakeVisibleClientCommand>());
        this._serversideReceiversDispatcher.Add<TeleportEffect>(NetworkEvent.ActivateTeleportEffect, this._commandFactory.Build<ActivateTeleportClientCommand>());
        // The EMP locator and the EMP machine effect are two events, each with its own payload and
        // command type.
        this._serversideReceiversDispatcher.Add<EmpLocatorData>(NetworkEvent.SpawnEmpLocator, this._commandFactory.Build<SpawnEmpLocatorClientCommand>());
        this._serversideReceiversDispatcher.Add<EmpEffectData>(NetworkEvent.SpawnEmpMachineEffect, this._commandFactory.Build<SpawnEmpMachineEffectClientCommand>());
        this._serversideReceiversDispatcher.Add<RequestedWeapons>(NetworkEvent.BroadcastWeaponSelect, this._commandFactory.Build<BroadcastWeaponSelectClientCommand>());
        this._serversideReceiversDispatcher.Add<SpawnRequestData>(NetworkEvent.StopNanoBeam, this._commandFactory.Build<SpawnGameObjectCommand>());
        this._serversideReceiversDispatcher.Add<HealAllyResultData>(NetworkEvent.HealAllyResponse, this._commandFactory.Build<HealAllyResponseClientCommand>());
        this._serversideReceiversDispatcher.Add<GameEndStateMessage>(NetworkEvent.EnergyModuleActivated, this._commandFactory.Build<EnergyModuleActivationClientCommand>());
        this._serversideReceiversDispatcher.Add<DelayParameter>(NetworkEvent.BroadcastLoadingProgress, this._commandFactory.Build<LoadingProgressUpdateClientCommand>());
        // GameAborted, like the bonus events, is keyed to the base message type and handled the
        // same way in every mode.
        this._serversideReceiversDispatcher.Add<SerializableMessageBase>(NetworkEvent.GameAborted, this._commandFactory.Build<GameAbortMessageClientCommand>());
    }
}
