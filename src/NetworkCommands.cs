using Svelto.Command;

// The commands that the network binders register and no file calls: each takes the message it is
// run for (see NetworkCommand).

internal sealed class ARUIClientCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class ActivateTeleportClientCommand : NetworkCommand<TeleportEffect>
{
}

internal sealed class AddMachineIdToOriginalBlueprintCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class AlignmentRectifierStartedCommand : NetworkCommand<EmptyNetworkData>
{
}

internal sealed class AssistBonusRequestCommand : NetworkCommand<IntListData>
{
}

internal sealed class BonusClientCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class BonusFlushDoneClientCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class BrawlModeSettingsClientCommand : NetworkCommand<BrawlGameModeSettingsMsg>
{
}

internal sealed class BroadcastWeaponSelectClientCommand : NetworkCommand<RequestedWeapons>
{
}

internal sealed class CapturePointNotificationCommand : NetworkCommand<CapturePointNotificationMessage>
{
}

internal sealed class CapturePointProgressChangedClient : NetworkCommand<BaseDataMessage>
{
}

internal sealed class ConnectionTask : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class CreateCubeCategoriesCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class CurrentGameTimeCommand : NetworkCommand<CurrentGameTimeData>
{
}

internal sealed class DamageCubeCommand : NetworkCommand<DamageCubeData>
{
}

internal sealed class DestroyCubeClientCommand : NetworkCommand<DestroyCube>
{
}

internal sealed class DestroyCubeCommand : NetworkCommand<DamageCubeData>
{
}

internal sealed class DestroyCubesBonusRequestCommand : NetworkCommand<BonusRequestData>
{
}

internal sealed class DisconnectFromLobbyCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class EnemyShieldNotificationCommand : NetworkCommand<StateSnapshot>
{
}

internal sealed class EnergyModuleActivationClientCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class EqualizerClientCommand : NetworkCommand<EqualizerMessage>
{
}

internal sealed class EqualizerNotificationCommand : NetworkCommand<EqualizerNotificationMessage>
{
}

internal sealed class ExtractMachineBeforeUnregisterClientCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class FireWeaponEffectClientCommand : NetworkCommand<WeaponEffectMessage>
{
}

internal sealed class FreeRespawnPointClientCommand : NetworkCommand<SpawnPointMsg>
{
}

internal sealed class FreeRespawnPointCommand : NetworkCommand<FreeRespawnPointData>
{
}

internal sealed class FullHealNotificationCommand : NetworkCommand<FullHealMessage>
{
}

internal sealed class GameAbortMessageClientCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class GameEndTimeOutClientCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class GameLostTimeOutClientCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class GameModeSettingsCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class GameScoreMsgClientCommand : NetworkCommand<GameScoreMsg>
{
}

internal sealed class GameStatisticsInitClientCommand : NetworkCommand<ClientInitialisationMsg>
{
}

internal sealed class GameTerminateDisplayClientCommand : NetworkCommand<GameModeTimeStateMessage>
{
}

internal sealed class GameTimeClientCommand : NetworkCommand<GameModeTimeStateMessage>
{
}

internal sealed class GameTimeForHudCommand : NetworkCommand<GameModeTimeStateMessage>
{
}

internal sealed class GameWonClientCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class GameWonCommand : NetworkCommand<EmptyNetworkData>
{
}

internal sealed class HealAllyCommand : NetworkCommand<HealCubeData>
{
}

internal sealed class HealAllyResponseClientCommand : NetworkCommand<HealAllyResultData>
{
}

internal sealed class HealCubeDestroyResultClientCommand : NetworkCommand<DestroyHealthCubeMsg>
{
}

internal sealed class HealSelfResponseClientCommand : NetworkCommand<HealSelfResult>
{
}

internal sealed class HealingAssistBonusRequestCommand : NetworkCommand<HealingAssistBonusRequestData>
{
}

internal sealed class InGameStatisticsUpdateClientCommand : NetworkCommand<MatchStatsMessage>
{
}

internal sealed class IncomingBasePingClientCommand : NetworkCommand<IncomingBasePingMessage>
{
}

internal sealed class KillConfirmationClientCommand : NetworkCommand<PlayerIdMessage>
{
}

internal sealed class LastVictimPlayerIdInitialiseCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class LoadingProgressUpdateClientCommand : NetworkCommand<DelayParameter>
{
}

internal sealed class LocalPlayerTeamInitialiseCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class LockOnNotificationClientCommand : NetworkCommand<LockOnNotificationMessage>
{
}

internal sealed class MachineDestroyConfirmedClientCommand : NetworkCommand<PlayerIdMessage>
{
}

internal sealed class MachineDestroyedCommand : NetworkCommand<EmptyNetworkData>
{
}

internal sealed class MachineExistsOrFutureCreationClientCommand : NetworkCommand<NetworkID>
{
}

internal sealed class MakeInvisibleClientCommand : NetworkCommand<SingleByteValue>
{
}

internal sealed class MakeVisibleClientCommand : NetworkCommand<SingleByteValue>
{
}

internal sealed class MapPingClientCommand : NetworkCommand<MapPingMessage>
{
}

internal sealed class MarkRegistrationForTimeCountDownClientCommand : NetworkCommand<GameModeTimeStateMessage>
{
}

internal sealed class ModeNetworkTimeNetworkCommandClientDispatcher : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class MultipleFireMissesClientCommand : NetworkCommand<MultipleFireModelEffect>
{
}

internal sealed class NewServerInputIntAxisReceivedClientCommand : NetworkCommand<PlayerMove>
{
}

internal sealed class NotificationVisibleCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class OnPlayerConnectedToServerCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class PitLeaderBoardUpdateClientCommand : NetworkCommand<PitLeaderBoardUpdateEvent>
{
}

internal sealed class PitModeGameEndUIManager : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class PitModeGameLostUIManager : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class PitModeStateClientCommand : NetworkCommand<PitModeStateMessage>
{
}

internal sealed class PlayerSpawnTimeClientCommand : NetworkCommand<SetRespawnWaitingTimeMsg>
{
}

internal sealed class ProtectTeamMateBonusRequestCommand : NetworkCommand<BonusRequestData>
{
}

internal sealed class ReceivedFireMissClientCommand : NetworkCommand<FireModelEffect>
{
}

internal sealed class RegisterExistingMachineClientCommand : NetworkCommand<RemoteRegisteredEntity>
{
}

internal sealed class RequestRespawnPointCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class SetClientPingClientCommand : NetworkCommand<PingRequestData>
{
}

internal sealed class ShieldClientCommand : NetworkCommand<SpawnShieldMsgData>
{
}

internal sealed class ShieldStatesClientCommand : NetworkCommand<ShieldStateMsg>
{
}

internal sealed class SpawnEmpLocatorClientCommand : NetworkCommand<EmpLocatorData>
{
}

internal sealed class SpawnEmpMachineEffectClientCommand : NetworkCommand<EmpEffectData>
{
}

internal sealed class SuddenDeathGameEndUIManager : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class SurrenderCurrentVotesClientCommand : NetworkCommand<SurrenderMsg>
{
}

internal sealed class SurrenderTimeLimitsBroadcastCommand : NetworkCommand<SetSurrenderTimeMessage>
{
	[Svelto.IoC.Inject]
	internal CooldownService Cooldowns { private get; set; }

	public override void Execute()
	{
		Cooldowns.playerCooldown = message.playerCooldown;
		Cooldowns.otherCooldown = message.otherCooldown;
	}
}

internal sealed class SurrenderVoteStartClientCommand : NetworkCommand<SurrenderMsg>
{
}

internal sealed class TeamBaseCaptureCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class TeamBaseCaptureResetCommand : NetworkCommand<BaseDataMessage>
{
}

internal sealed class TeamBaseCaptureStartCommand : NetworkCommand<BaseDataMessage>
{
}

internal sealed class TeamBaseCaptureStopCommand : NetworkCommand<BaseDataMessage>
{
}

internal sealed class TeamBaseFinalSectionCompleteCommand : NetworkCommand<BaseDataMessage>
{
}

internal sealed class TeamBaseInitialiseCommand : NetworkCommand<BaseDataMessage>
{
}

internal sealed class TeamBaseSectionCompleteCommand : NetworkCommand<BaseDataMessage>
{
}

internal sealed class TeamBaseStateCommand : NetworkCommand<BaseDataMessage>
{
}

internal sealed class TeamDeathMatchStateClientCommand : NetworkCommand<TeamDeathMatchStateMessage>
{
}

internal sealed class TeamDeathMatchStateCommand : NetworkCommand<TeamDeathMathData>
{
}

internal sealed class UnregisterRemoteClientCommand : NetworkCommand<IntPayload>
{
}

internal sealed class UpdateGameStatsCommand : NetworkCommand<UpdateGameStatsData>
{
}

internal sealed class WaitForGameStartClientCommand : NetworkCommand<GameModeTimeStateMessage>
{
}

internal sealed class WeaponMachineInitialiseCommand : NetworkCommand<SerializableMessageBase>
{
}

internal sealed class FreeSpawnPointClientCommand : NetworkCommand<SpawnPointMsg>
{
	private INetworkContext _eventRegistry;

	public ICommand SetEventRegistry(INetworkContext eventRegistry)
	{
		_eventRegistry = eventRegistry;
		return this;
	}
}

internal sealed class FreeSpawnPointCommand : NetworkCommand<FreeRespawnPointData>
{
	private INetworkContext _context;

	public ICommand ChangeContext(INetworkContext context)
	{
		_context = context;
		return this;
	}
}
