using System;
using Simulation.Hardware.Weapons;

/// <summary>
/// Tells its listeners when a target is hit, when a spawn point is free and when a machine has
/// spawned.
/// </summary>
internal sealed class FrameEventSource
{
	private Action<TargetHitData> _onTargetHit = delegate { };
	private Action<MachineSpawnedData> _onMachineSpawned = delegate { };
	private Action<int, int> _onSpawnPoint = delegate { };

	[Svelto.IoC.Inject]
	internal MachineLookupService Machines { private get; set; }

	[Svelto.IoC.Inject]
	internal TargetRegistry Targets { private get; set; }

	[Svelto.IoC.Inject]
	internal FrameworkEventBus Players { private get; set; }

	public void AddTargetHitListener(Action<TargetHitData> listener)
	{
		_onTargetHit += listener;
	}

	public void RemoveTargetHitListener(Action<TargetHitData> listener)
	{
		_onTargetHit -= listener;
	}

	public void DispatchTargetHit(TargetHitData hit)
	{
		_onTargetHit(hit);
	}

	/// <summary>
	/// Heard with the machine, as the server registered it, whose spawn point is free and the
	/// seconds before it spawns.
	/// </summary>
	public void AddSpawnPointListener(Action<int, int> listener)
	{
		_onSpawnPoint += listener;
	}

	public void RemoveSpawnPointListener(Action<int, int> listener)
	{
		_onSpawnPoint -= listener;
	}

	public void DispatchSpawnPoint(int machineId, int seconds)
	{
		_onSpawnPoint(machineId, seconds);
	}

	/// <summary>
	/// The machine that the server registered under this id spawns: it is raised as spawned, with
	/// its player and team.
	/// </summary>
	public void SpawnEntity(int machineId)
	{
		int playerId = Machines.GetPlayerId(TargetType.Player, machineId);
		DispatchMachineSpawned(new MachineSpawnedData(playerId, Targets.GetOwner(TargetType.Player, machineId), !Targets.IsOnLocalTeam(TargetType.Player, machineId), TargetType.Player, Players.GetPlayer(playerId), null));
	}

	public void AddMachineSpawnedListener(Action<MachineSpawnedData> listener)
	{
		_onMachineSpawned += listener;
	}

	public void DispatchMachineSpawned(MachineSpawnedData data)
	{
		_onMachineSpawned(data);
	}
}
