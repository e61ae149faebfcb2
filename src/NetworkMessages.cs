// The messages that the network binders register: each is built from the bytes that arrive for its
// event. Those whose fields no file reads carry no bytes.

/// <summary>
/// A value for each team, four bytes each, team 0 first.
/// </summary>
internal sealed class BaseDataMessage : SerializableMessageBase
{
	public int[] values;

	public BaseDataMessage(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		values = new int[data.Length / 4];
		System.Buffer.BlockCopy(data, 0, values, 0, values.Length * 4);
	}
}

internal sealed class BonusRequestData : SerializableMessageBase
{
	public BonusRequestData(byte[] data) : base(data)
	{
	}
}

internal sealed class BrawlGameModeSettingsMsg : SerializableMessageBase
{
	public BrawlGameModeSettingsMsg(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// The capture points of the match, near first: for each, its entity id, position and rotation.
/// </summary>
internal sealed class CapturePointData : SerializableMessageBase
{
	public int[] entityIds;
	public UnityEngine.Vector3[] positions;
	public UnityEngine.Quaternion[] rotations;

	public CapturePointData(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		int count = data.Length / 32;
		entityIds = new int[count];
		positions = new UnityEngine.Vector3[count];
		rotations = new UnityEngine.Quaternion[count];
		using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
		{
			for (int i = 0; i < count; i++)
			{
				entityIds[i] = reader.ReadInt32();
				positions[i] = new UnityEngine.Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
				rotations[i] = new UnityEngine.Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
			}
		}
	}
}

internal sealed class CapturePointNotificationMessage : SerializableMessageBase
{
	public CapturePointNotificationMessage(byte[] data) : base(data)
	{
	}
}

internal sealed class ClientInitialisationMsg : SerializableMessageBase
{
	public ClientInitialisationMsg(byte[] data) : base(data)
	{
	}
}

internal sealed class CurrentGameTimeData : SerializableMessageBase
{
	public CurrentGameTimeData(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// Cubes of a target that were hit: the shooter's id, the target's id and type, four bytes each,
/// whether the cubes are protonium and the machine's last, one byte each, then each cube's cell,
/// one byte an axis, and its health left, four bytes.
/// </summary>
internal sealed class DamageCubeData : SerializableMessageBase
{
	public int shooterId;
	public int targetId;
	public Simulation.Hardware.Weapons.TargetType targetType;
	public bool isProtonium;
	public bool isFinal;
	private readonly System.Collections.Generic.List<Byte3> _cells = new System.Collections.Generic.List<Byte3>();
	private readonly System.Collections.Generic.List<int> _healths = new System.Collections.Generic.List<int>();

	public DamageCubeData(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
		{
			shooterId = reader.ReadInt32();
			targetId = reader.ReadInt32();
			targetType = (Simulation.Hardware.Weapons.TargetType)reader.ReadInt32();
			isProtonium = reader.ReadBoolean();
			isFinal = reader.ReadBoolean();
			while (reader.BaseStream.Position < data.Length)
			{
				_cells.Add(new Byte3(reader.ReadByte(), reader.ReadByte(), reader.ReadByte()));
				_healths.Add(reader.ReadInt32());
			}
		}
	}

	/// <summary>
	/// The cubes of the target's grid that the message names, each given its health left.
	/// </summary>
	public Svelto.DataStructures.FasterList<BlockInfo> GetCubes(IMachineGridView grid)
	{
		Svelto.DataStructures.FasterList<BlockInfo> cubes = new Svelto.DataStructures.FasterList<BlockInfo>();
		for (int i = 0; i < _cells.Count; i++)
		{
			BlockInfo cube = grid.GetCell(_cells[i]).block;
			cube.CurrentHealth = _healths[i];
			cubes.Add(cube);
		}
		return cubes;
	}
}

internal sealed class DelayParameter : SerializableMessageBase
{
	public float delay;

	public DelayParameter(byte[] data) : base(data)
	{
	}

	public DelayParameter(float delay)
	{
		this.delay = delay;
	}
}

internal sealed class DestroyCube : SerializableMessageBase
{
	public DestroyCube(byte[] data) : base(data)
	{
	}
}

internal sealed class DestroyHealthCubeMsg : SerializableMessageBase
{
	public DestroyHealthCubeMsg(byte[] data) : base(data)
	{
	}
}

internal sealed class EmpEffectData : SerializableMessageBase
{
	public EmpEffectData(byte[] data) : base(data)
	{
	}
}

internal sealed class EmpLocatorData : SerializableMessageBase
{
	public EmpLocatorData(byte[] data) : base(data)
	{
	}
}

internal sealed class EmptyNetworkData : SerializableMessageBase
{
	public EmptyNetworkData(byte[] data) : base(data)
	{
	}
}

internal sealed class EqualizerMessage : SerializableMessageBase
{
	public EqualizerMessage(byte[] data) : base(data)
	{
	}
}

internal sealed class EqualizerNotificationMessage : SerializableMessageBase
{
	public EqualizerNotificationMessage(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// A warning for the player: the error code, four bytes, then the server's own text.
/// </summary>
internal sealed class ErrorPopupData : SerializableMessageBase
{
	public ServerErrorCode reason;
	public string message;

	public ErrorPopupData(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
		{
			reason = (ServerErrorCode)reader.ReadInt32();
			message = reader.ReadString();
		}
	}
}

internal sealed class FireModelEffect : SerializableMessageBase
{
	public FireModelEffect(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// The machine that respawns, its id in four bytes.
/// </summary>
internal sealed class FreeRespawnPointData : SerializableMessageBase
{
	public int machineId;

	public FreeRespawnPointData(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		machineId = System.BitConverter.ToInt32(data, 0);
	}
}

internal sealed class FullHealMessage : SerializableMessageBase
{
	public FullHealMessage(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// How the game ended for the player, one byte.
/// </summary>
internal sealed class GameEndStateMessage : SerializableMessageBase
{
	public byte endState;

	public GameEndStateMessage(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		endState = data[0];
	}
}

internal sealed class GameModeSettingsData : SerializableMessageBase
{
	public GameModeSettingsData(byte[] data) : base(data)
	{
	}
}

internal sealed class GameModeSettingsMsg : SerializableMessageBase
{
	public GameModeSettingsMsg(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// The match's results, four bytes each.
/// </summary>
internal sealed class GameModeTimeStateMessage : SerializableMessageBase
{
	public int[] results;

	public GameModeTimeStateMessage(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		results = new int[data.Length / 4];
		System.Buffer.BlockCopy(data, 0, results, 0, results.Length * 4);
	}
}

internal sealed class GameScoreMsg : SerializableMessageBase
{
	public GameScoreMsg(byte[] data) : base(data)
	{
	}
}

internal sealed class HealAllyResultData : SerializableMessageBase
{
	public HealAllyResultData(byte[] data) : base(data)
	{
	}
}

internal sealed class HealCubeData : SerializableMessageBase
{
	public HealCubeData(byte[] data) : base(data)
	{
	}
}

internal sealed class HealSelfData : SerializableMessageBase
{
	public HealSelfData(byte[] data) : base(data)
	{
	}
}

internal sealed class HealSelfResult : SerializableMessageBase
{
	public HealSelfResult(byte[] data) : base(data)
	{
	}
}

internal sealed class HealingAssistBonusRequestData : SerializableMessageBase
{
	public HealingAssistBonusRequestData(byte[] data) : base(data)
	{
	}
}

internal sealed class IncomingBasePingMessage : SerializableMessageBase
{
	public IncomingBasePingMessage(byte[] data) : base(data)
	{
	}
}

internal sealed class LockOnNotificationMessage : SerializableMessageBase
{
	public LockOnNotificationMessage(byte[] data) : base(data)
	{
	}
}

internal sealed class MapPingMessage : SerializableMessageBase
{
	public MapPingMessage(byte[] data) : base(data)
	{
	}
}

internal sealed class MatchStatsMessage : SerializableMessageBase
{
	public MatchStatsMessage(byte[] data) : base(data)
	{
	}
}

internal sealed class MultipleFireModelEffect : SerializableMessageBase
{
	public MultipleFireModelEffect(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// A new machine is registered as an existing one is.
/// </summary>
internal sealed class NetworkID : RemoteRegisteredEntity
{
	public NetworkID(byte[] data) : base(data)
	{
	}
}

internal sealed class PitLeaderBoardUpdateEvent : SerializableMessageBase
{
	public PitLeaderBoardUpdateEvent(byte[] data) : base(data)
	{
	}
}

internal sealed class PitModeStateMessage : SerializableMessageBase
{
	public PitModeStateMessage(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// The machines that the message is about, their ids four bytes each.
/// </summary>
internal sealed class PlayerIdMessage : SerializableMessageBase
{
	public int[] ids;

	public PlayerIdMessage(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		ids = new int[data.Length / 4];
		System.Buffer.BlockCopy(data, 0, ids, 0, ids.Length * 4);
	}
}

internal sealed class PlayerMove : SerializableMessageBase
{
	public PlayerMove(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// A player's machine: its id, its player's id and team, four bytes each, its owner's name, its
/// size and centre, then each cube's cell, one byte an axis, and its health, four bytes.
/// </summary>
internal class RemoteRegisteredEntity : SerializableMessageBase
{
	public int machineId;
	public int playerId;
	public int team;
	public string owner;
	public UnityEngine.Vector3 size;
	public UnityEngine.Vector3 centre;
	public readonly System.Collections.Generic.List<Byte3> cells = new System.Collections.Generic.List<Byte3>();
	public readonly System.Collections.Generic.List<int> healths = new System.Collections.Generic.List<int>();

	public RemoteRegisteredEntity(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
		{
			machineId = reader.ReadInt32();
			playerId = reader.ReadInt32();
			team = reader.ReadInt32();
			owner = reader.ReadString();
			size = new UnityEngine.Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
			centre = new UnityEngine.Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
			while (reader.BaseStream.Position < data.Length)
			{
				cells.Add(new Byte3(reader.ReadByte(), reader.ReadByte(), reader.ReadByte()));
				healths.Add(reader.ReadInt32());
			}
		}
	}
}

internal sealed class RequestedWeapons : SerializableMessageBase
{
	public RequestedWeapons(byte[] data) : base(data)
	{
	}
}

internal sealed class SetRespawnWaitingTimeMsg : SerializableMessageBase
{
	public SetRespawnWaitingTimeMsg(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// The two lengths of the surrender's cooldown in seconds: for a player target, then for the
/// others, four bytes each.
/// </summary>
internal sealed class SetSurrenderTimeMessage : SerializableMessageBase
{
	public float playerCooldown;
	public float otherCooldown;

	public SetSurrenderTimeMessage(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		playerCooldown = System.BitConverter.ToSingle(data, 0);
		otherCooldown = System.BitConverter.ToSingle(data, 4);
	}
}

internal sealed class ShieldStateMsg : SerializableMessageBase
{
	public ShieldStateMsg(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// A free spawn point: the id of the machine that the server registered for the player, then the
/// seconds before it spawns, four bytes each.
/// </summary>
internal sealed class SpawnPointMsg : SerializableMessageBase
{
	public int machineId;
	public int seconds;

	public SpawnPointMsg(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		machineId = System.BitConverter.ToInt32(data, 0);
		seconds = System.BitConverter.ToInt32(data, 4);
	}
}

/// <summary>
/// An object to spawn: its object id, four bytes, then its grid cell, one byte an axis.
/// </summary>
internal sealed class SpawnRequestData : SerializableMessageBase
{
	public int objectId;
	public Byte3 gridPosition;

	public SpawnRequestData(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		objectId = System.BitConverter.ToInt32(data, 0);
		gridPosition = new Byte3(data[4], data[5], data[6]);
	}
}

internal sealed class SpawnShieldMsgData : SerializableMessageBase
{
	public SpawnShieldMsgData(byte[] data) : base(data)
	{
	}
}

internal sealed class SurrenderMsg : SerializableMessageBase
{
	public SurrenderMsg(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// The team bases of the match: the armor of their blocks, then each team's base position and
/// rotation, team 0 first.
/// </summary>
internal sealed class TeamBaseDataMessage : SerializableMessageBase
{
	public int armor;
	public UnityEngine.Vector3[] positions;
	public UnityEngine.Quaternion[] rotations;

	public TeamBaseDataMessage(byte[] data) : base(data)
	{
	}

	public override void Deserialize(byte[] data)
	{
		int teams = (data.Length - 4) / 28;
		positions = new UnityEngine.Vector3[teams];
		rotations = new UnityEngine.Quaternion[teams];
		using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
		{
			armor = reader.ReadInt32();
			for (int i = 0; i < teams; i++)
			{
				positions[i] = new UnityEngine.Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
				rotations[i] = new UnityEngine.Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
			}
		}
	}
}

internal sealed class TeamDeathMatchStateMessage : SerializableMessageBase
{
	public TeamDeathMatchStateMessage(byte[] data) : base(data)
	{
	}
}

internal sealed class TeamDeathMathData : SerializableMessageBase
{
	public TeamDeathMathData(byte[] data) : base(data)
	{
	}
}

internal sealed class TeleportEffect : SerializableMessageBase
{
	public TeleportEffect(byte[] data) : base(data)
	{
	}
}

internal sealed class UpdateGameStatsData : SerializableMessageBase
{
	public UpdateGameStatsData(byte[] data) : base(data)
	{
	}
}

internal sealed class WeaponEffectMessage : SerializableMessageBase
{
	public WeaponEffectMessage(byte[] data) : base(data)
	{
	}
}

/// <summary>
/// A ping for one player: the player's id, four bytes.
/// </summary>
internal sealed class PingRequestData : SerializableMessageBase
{
	public int playerId;

	public PingRequestData(byte[] data) : base(data)
	{
	}

	public override byte[] Serialize()
	{
		return System.BitConverter.GetBytes(playerId);
	}

	public override void Deserialize(byte[] data)
	{
		playerId = System.BitConverter.ToInt32(data, 0);
	}
}

/// <summary>
/// The server declined a surrender: the player's id, then the cooldown's key, four bytes each.
/// </summary>
internal sealed class SurrenderDeclinedMessage : SerializableMessageBase
{
	public int playerId;
	public int cooldownKey;

	public SurrenderDeclinedMessage(byte[] data) : base(data)
	{
	}

	public override byte[] Serialize()
	{
		using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
		{
			using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream))
			{
				writer.Write(playerId);
				writer.Write(cooldownKey);
				return stream.ToArray();
			}
		}
	}

	public override void Deserialize(byte[] data)
	{
		using (System.IO.BinaryReader reader = new System.IO.BinaryReader(new System.IO.MemoryStream(data)))
		{
			playerId = reader.ReadInt32();
			cooldownKey = reader.ReadInt32();
		}
	}
}
