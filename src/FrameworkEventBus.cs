using System.Collections.Generic;

/// <summary>
/// What the battle knows of each player, by player id.
/// </summary>
internal sealed class FrameworkEventBus
{
	private readonly Dictionary<int, MachineData> players = new Dictionary<int, MachineData>();
	private readonly Dictionary<string, HubCachedRobotData> robots = new Dictionary<string, HubCachedRobotData>();
	private System.Action _onReady = delegate { };

	/// <summary>
	/// Heard when the battle's framework is ready.
	/// </summary>
	public void AddListener(System.Action listener)
	{
		_onReady += listener;
	}

	public void RemoveListener(System.Action listener)
	{
		_onReady -= listener;
	}

	/// <summary>
	/// The battle's framework is up: its connection is open and its bootstrap has begun.
	/// </summary>
	public void RaiseReady()
	{
		_onReady();
	}

	/// <summary>
	/// Null for a player the battle has no entry for.
	/// </summary>
	public MachineData GetPlayer(int playerId)
	{
		MachineData player;
		players.TryGetValue(playerId, out player);
		return player;
	}

	/// <summary>
	/// The robot kept from the hub for its owner.
	/// </summary>
	public HubCachedRobotData GetRobot(string owner)
	{
		return robots[owner];
	}

	/// <summary>
	/// Keeps the player's machine, and its body as its owner's robot.
	/// </summary>
	public void AddPlayer(int playerId, string owner, MachineData machine)
	{
		HubCachedRobotData.Frame frame = new HubCachedRobotData.Frame();
		frame.robot = machine.bodies[0].rigidbody;
		players[playerId] = machine;
		robots[owner] = new HubCachedRobotData { Frames = new[] { frame } };
	}
}
