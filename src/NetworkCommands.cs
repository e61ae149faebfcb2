/*
 * Declares the network commands, each typed by the message class its event carries. Most add
 * nothing to NetworkCommand and run its empty Execute. The few that have bodies get their services
 * through property injection and turn the message into lookups and events.
 * RegisterExistingMachineClientCommand fills the machine, target, rigidbody and grid lookups, and
 * the damage and destroy commands read those lookups by player id. Commands with a setter that
 * returns this can be chained after Inject and before Execute.
 */
using Svelto.Command;

// The commands that the network binders register and no file calls: each takes the message it is
// run for (see NetworkCommand).

internal sealed class ARUIClientCommand : NetworkCommand<GameEndStateMessage>
{
}

internal sealed class ActivateTeleportClientCommand : NetworkCommand<TeleportEffect>
{
}

/// <summary>
/// Takes the base message type, so Inject keeps any SerializableMessageBase it is given and sets
/// null for anything else.
/// </summary>
internal sealed class AddMachineIdToOriginalBlueprintCommand : NetworkCommand<SerializableMessageBase>
{
}

/// <summary>
/// Takes EmptyNetworkData, so its event carries no payload to act on.
/// </summary>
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

/// <summary>
/// The server's hit on a target's cubes: their health is set and the hit raised.
/// </summary>
internal sealed class DamageCubeCommand : NetworkCommand<DamageCubeData>
{
	/// <summary>
	/// The container fills these three services by property injection before Execute runs; the
	/// private getters mean only this class reads them.
	/// </summary>
	[Svelto.IoC.Inject]
	internal MachineLookupService Machines { private get; set; }

	[Svelto.IoC.Inject]
	internal BlockLookupService Grids { private get; set; }

	[Svelto.IoC.Inject]
	internal WeaponEventHub WeaponEvents { private get; set; }

	public override void Execute()
	{
		// Grids are keyed by player id, not by the target id the message carries, so the target id
		// is first mapped to its player id.
		int playerId = Machines.GetPlayerId(message.targetType, message.targetId);
		// The message resolves its cube list against the grid, so a grid must already be stored
		// for that player, as RegisterExistingMachineClientCommand does.
		Svelto.DataStructures.FasterList<BlockInfo> cubes = message.GetCubes(Grids.GetMachineGrid(message.targetType, playerId));
		// The damage event goes out with the target id, not the player id used for the lookups.
		WeaponEvents.DispatchDamage(message.shooterId, message.targetId, cubes, message.targetType);
	}
}

internal sealed class DestroyCubeClientCommand : NetworkCommand<DestroyCube>
{
}

/// <summary>
/// The server destroyed cubes of a target: they are raised as destroyed; a team base's are also
/// raised as the base's destroyed cubes, then as removed from it.
/// </summary>
internal sealed class DestroyCubeCommand : NetworkCommand<DamageCubeData>
{
	[Svelto.IoC.Inject]
	internal MachineLookupService Machines { private get; set; }

	[Svelto.IoC.Inject]
	internal BlockLookupService Grids { private get; set; }

	[Svelto.IoC.Inject]
	internal RigidbodyLookupService Bodies { private get; set; }

	[Svelto.IoC.Inject]
	internal DestructionEventBus Events { private get; set; }

	public override void Execute()
	{
		// A new batch is built for each message and carries everything the destruction listeners
		// read.
		BatchUpdateData batch = new BatchUpdateData();
		// Grid and rigidbody are both keyed by this player id, so it has to be set before either
		// is looked up.
		batch.playerId = Machines.GetPlayerId(message.targetType, message.targetId);
		batch.Grid = Grids.GetMachineGrid(message.targetType, batch.playerId);
		batch.cubes = message.GetCubes(batch.Grid);
		batch.body = Bodies.GetRigidbody(message.targetType, batch.playerId);
		batch.hitOwnerId = message.shooterId;
		// Marks the batch as a destruction; DamageCubeCommand takes the same message type but
		// raises damage instead.
		batch.isDestroyed = true;
		batch.isProtonium = message.isProtonium;
		batch.isFinal = message.isFinal;
		// Every target type gets the batch update; only a team base also gets the two further
		// events, in the order destroyed, then removed.
		Events.DispatchBatchUpdate(batch);
		if (message.targetType == Simulation.Hardware.Weapons.TargetType.TeamBase)
		{
			Events.DispatchCubesDestroyed(batch);
			Events.DispatchCubesRemoved(batch);
		}
	}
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

/// <summary>
/// A machine respawns: it is raised as hit.
/// </summary>
internal sealed class FreeRespawnPointCommand : NetworkCommand<FreeRespawnPointData>
{
	[Svelto.IoC.Inject]
	internal FrameEventSource FrameEvents { private get; set; }

	public override void Execute()
	{
		// Only targetId is filled; every other field of the hit keeps its default value.
		TargetHitData hit = new TargetHitData();
		hit.targetId = message.machineId;
		FrameEvents.DispatchTargetHit(hit);
	}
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

/// <summary>
/// Unlike GameWonClientCommand, which takes a game end message, this command takes
/// EmptyNetworkData.
/// </summary>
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

/// <summary>
/// The server confirms a kill: the killer and the part killed, 0 for the whole machine.
/// </summary>
internal sealed class KillConfirmationClientCommand : NetworkCommand<PlayerIdMessage>
{
	[Svelto.IoC.Inject]
	internal DestructionEventBus Events { private get; set; }

	public override void Execute()
	{
		// The ids must hold at least two entries; for example, ids {7, 0} raises
		// DispatchTargetKilled(7, 0), and fewer than two entries makes the indexing throw.
		Events.DispatchTargetKilled(message.ids[0], message.ids[1]);
	}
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

/// <summary>
/// The server confirms a machine destroyed, by its id.
/// </summary>
internal sealed class MachineDestroyConfirmedClientCommand : NetworkCommand<PlayerIdMessage>
{
	[Svelto.IoC.Inject]
	internal DestructionEventBus Events { private get; set; }

	public override void Execute()
	{
		// Only the first id is used; any further ids are ignored, and an empty list makes the
		// indexing throw.
		Events.DispatchMachineDestroyed(message.ids[0]);
	}
}

internal sealed class MachineDestroyedCommand : NetworkCommand<EmptyNetworkData>
{
}

/// <summary>
/// Inherits the whole of RegisterExistingMachineClientCommand, so running it builds and registers a
/// machine the same way.
/// </summary>
internal sealed class MachineExistsOrFutureCreationClientCommand : RegisterExistingMachineClientCommand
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

/// <summary>
/// Builds a player's machine from the server's registration: a body whose cubes fill its grid,
/// registered under its id and its player's, and kept with its owner's robot.
/// </summary>
internal class RegisterExistingMachineClientCommand : NetworkCommand<RemoteRegisteredEntity>
{
	/// <summary>
	/// The six services are injected before Execute; once it has run, each one holds this machine
	/// under the keys noted below.
	/// </summary>
	[Svelto.IoC.Inject]
	internal MachineLookupService Machines { private get; set; }

	[Svelto.IoC.Inject]
	internal TargetRegistry Targets { private get; set; }

	[Svelto.IoC.Inject]
	internal TargetLookup TargetObjects { private get; set; }

	[Svelto.IoC.Inject]
	internal RigidbodyLookupService Bodies { private get; set; }

	[Svelto.IoC.Inject]
	internal BlockLookupService Grids { private get; set; }

	[Svelto.IoC.Inject]
	internal FrameworkEventBus Players { private get; set; }

	public override void Execute()
	{
		// Every machine this command builds is registered as a Player target, whatever the message
		// holds.
		Simulation.Hardware.Weapons.TargetType player = Simulation.Hardware.Weapons.TargetType.Player;
		MachineData machine = new MachineData();
		// The root is named after the owner and also serves as the single body's object, so the
		// rigidbody added to it carries all the cubes parented under it.
		machine.root = new UnityEngine.GameObject(message.owner);
		machine.rootTransform = machine.root.transform;
		machine.id = message.machineId;
		// A one-element array: the whole machine is a single body at index 0.
		machine.bodies = new[] { new MachineBody() };
		machine.bodies[0].gameObject = machine.root;
		machine.bodies[0].rigidbody = machine.root.AddComponent<UnityEngine.Rigidbody>();
		machine.bounds = new MachineBounds();
		machine.bounds.size = message.size;
		machine.bounds.centre = message.centre;
		machine.blocks = new Svelto.DataStructures.FasterList<BlockInfo>();
		MachineGrid grid = new MachineGrid();
		machine.grid = grid;
		// Cells and healths are read at the same index, so healths needs at least as many entries
		// as cells; for example, cell 2 takes healths[2].
		for (int i = 0; i < message.cells.Count; i++)
		{
			Byte3 cell = message.cells[i];
			UnityEngine.GameObject cube = new UnityEngine.GameObject("Cube");
			cube.transform.SetParent(machine.rootTransform);
			// Byte coordinates become local offsets of one unit per cell, so cell (1, 0, 2) sits
			// at local (1, 0, 2) under the root.
			cube.transform.localPosition = new UnityEngine.Vector3(cell.x, cell.y, cell.z);
			cube.AddComponent<MachinePartColorUpdater>();
			BlockInfo block = new BlockInfo(cube.AddComponent<CubeInstance>(), new CubeTypeData());
			block.GridPosition = cell;
			// The cube starts at full health, because max and current take the same value.
			block.MaxHealth = block.CurrentHealth = message.healths[i];
			// The grid and the block list are filled in the same step, so both hold the cubes in
			// the message's cell order.
			grid.AddCellObject(cell, block, cube);
			machine.blocks.Add(block);
		}
		// Machine id is mapped to player id here and back again in AddSpawnedId; the rigidbody and
		// grid below are keyed by player id, which is how the damage and destroy commands find
		// them.
		Machines.AddPlayer(player, message.machineId, message.playerId);
		Machines.AddSpawnedId(player, message.playerId, message.machineId);
		// The target registry and the target lookup use the machine id, with the team taken from
		// the message.
		Targets.RegisterTarget(player, message.machineId, message.team);
		TargetObjects.AddTarget(player, message.machineId, machine.root);
		Bodies.AddRigidbody(player, message.playerId, machine.bodies[0].rigidbody);
		Grids.AddMachineGrid(player, message.playerId, grid);
		// Last, the framework bus gets the whole machine data under the player id and the owner's
		// name.
		Players.AddPlayer(message.playerId, message.owner, machine);
	}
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

/// <summary>
/// Copies the server's two surrender cooldowns onto the shared cooldown service, replacing whatever
/// was there.
/// </summary>
internal sealed class SurrenderTimeLimitsBroadcastCommand : NetworkCommand<SetSurrenderTimeMessage>
{
	[Svelto.IoC.Inject]
	internal CooldownService Cooldowns { private get; set; }

	public override void Execute()
	{
		// The player's own cooldown and the one for others are kept apart, and both are written on
		// every message.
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

/// <summary>
/// Each team base's count, to the stats of its team.
/// </summary>
internal sealed class TeamBaseStateCommand : NetworkCommand<BaseDataMessage>
{
	[Svelto.IoC.Inject]
	internal StatsRegistry Stats { private get; set; }

	public override void Execute()
	{
		// One value per team by array position: values {3, 5} gives team 0 a 3 and team 1 a 5, and
		// an empty array updates nothing.
		for (int team = 0; team < message.values.Length; team++)
		{
			Stats.UpdateStats(team, message.values[team]);
		}
	}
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

/// <summary>
/// A spawn point is free: it is raised with its machine and the seconds before the machine spawns.
/// </summary>
internal sealed class FreeSpawnPointClientCommand : NetworkCommand<SpawnPointMsg>
{
	private INetworkContext _eventRegistry;

	[Svelto.IoC.Inject]
	internal FrameEventSource FrameEvents { private get; set; }

	/// <summary>
	/// Returns the command itself, so the call can be chained before Execute, as Inject is.
	/// </summary>
	public ICommand SetEventRegistry(INetworkContext eventRegistry)
	{
		_eventRegistry = eventRegistry;
		return this;
	}

	public override void Execute()
	{
		// Raises the spawn point with the machine id and seconds exactly as the message gives
		// them.
		FrameEvents.DispatchSpawnPoint(message.machineId, message.seconds);
	}
}

/// <summary>
/// Takes the same message type as FreeRespawnPointCommand but keeps the base Execute.
/// </summary>
internal sealed class FreeSpawnPointCommand : NetworkCommand<FreeRespawnPointData>
{
	private INetworkContext _context;

	/// <summary>
	/// Returns itself, so it chains with Inject like the other setters.
	/// </summary>
	public ICommand ChangeContext(INetworkContext context)
	{
		_context = context;
		return this;
	}
}
