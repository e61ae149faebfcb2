/*
 * Routes battle events into team-base services. Destroyed non-protonium cubes update base state,
 * protonium rewards and inventory, and end the base on the final batch. Removed protonium cubes go
 * out as a network award request. Player-on-player damage is scored, and a hit on a player target
 * resets the trackers and records a death. Every listener is attached after injection and detached
 * at framework destruction. Entering multiplayer simulation adds a task that keeps running until
 * Stop, OnStopRequested or OnStopForced sets the stop flag.
 */
using System;
using System.Collections;
using Svelto.Context;
using Svelto.DataStructures;
using Simulation.Hardware.Weapons;

internal class TeamBaseRewardsController : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
	[Svelto.IoC.Inject]
	internal IWorldSwitchPresenter WorldSwitchEvents { get; set; }

	[Svelto.IoC.Inject]
	internal CubeTypeRegistry CubeValues { private get; set; }

	[Svelto.IoC.Inject]
	public DestructionEventBus BaseEvents { get; set; }

	[Svelto.IoC.Inject]
	public WeaponEventHub WeaponEvents { private get; set; }

	[Svelto.IoC.Inject]
	public TargetRegistry TeamLookup { get; set; }

	[Svelto.IoC.Inject]
	public ProtoniumRewardService ProtoniumRewards { private get; set; }

	[Svelto.IoC.Inject]
	public InventoryService InventoryHandler { private get; set; }

	[Svelto.IoC.Inject]
	public ScoreService ScoreRecorder { private get; set; }

	[Svelto.IoC.Inject]
	public FrameEventSource PlayerSpawnEvents { get; set; }

	[Svelto.IoC.Inject]
	public TeamBaseStateService TeamBaseState { get; set; }

	[Svelto.IoC.Inject]
	public ResourceDropService ResourceDropper { private get; set; }

	[Svelto.IoC.Inject]
	public ResourceTrackerService ResourceTracker { private get; set; }

	[Svelto.IoC.Inject]
	public PlayerDeathService PlayerDeathTracker { private get; set; }

	[Svelto.IoC.Inject]
	public GameEventBus NetworkEventSender { get; set; }

	public virtual void OnDependenciesInjected()
	{
		WorldSwitchEvents.AddModeChangedListener(OnWorldSwitchModeChanged);
		// One data object is created here and reused for every protonium dispatch; its fields are
		// overwritten each time.
		_protoniumDestroyedData = new TeamBaseProtoniumDestroyedData(0);
		BaseEvents.AddCubesDestroyedListener(OnCubesDestroyed);
		WeaponEvents.RegisterOnDamage(OnCubesHit);
		PlayerSpawnEvents.AddTargetHitListener(OnTargetHit);
		BaseEvents.AddCubesRemovedListener(OnCubesRemoved);
	}

	public virtual void OnFrameworkDestroyed()
	{
		WorldSwitchEvents.RemoveModeChangedListener(OnWorldSwitchModeChanged);
		BaseEvents.RemoveCubesDestroyedListener(OnCubesDestroyed);
		WeaponEvents.UnregisterOnDamage(OnCubesHit);
		PlayerSpawnEvents.RemoveTargetHitListener(OnTargetHit);
		BaseEvents.RemoveCubesRemovedListener(OnCubesRemoved);
	}

	public void Stop()
	{
		_stopped = true;
	}

	private void OnWorldSwitchModeChanged(WorldSwitchMode mode)
	{
		if (mode == WorldSwitchMode.SimulationMP)
		{
			// The task ends once _stopped is true. Nothing here resets the flag, so a later switch
			// after a stop adds a task that ends at once.
			WorldSwitchEvents.GetTaskCollection().Add(WaitUntilStopped());
		}
	}

	public virtual void OnStopRequested()
	{
		_stopped = true;
	}

	public virtual void OnStopForced()
	{
		_stopped = true;
	}

	protected IEnumerator WaitUntilStopped()
	{
		while (!_stopped)
		{
			// Yields one step at a time until a stop call sets the flag.
			yield return null;
		}
	}

	private void OnTargetHit(TargetHitData hitData)
	{
		if (TeamLookup.IsTargetOfType(TargetType.Player, hitData.targetId))
		{
			// The resource tracker and dropper are reset only in supported game modes; the other
			// services are reset on every player hit.
			if (PlatformChecker.IsSupported(PanelControllerService.GetGameMode()))
			{
				ResourceTracker.Reset();
				ResourceDropper.Reset();
			}
			TeamBaseState.Reset();
			ProtoniumRewards.Reset();
			InventoryHandler.Reset();
			PlayerDeathTracker.RegisterDeath(hitData.targetId);
		}
	}

	private void OnCubesRemoved(BatchUpdateData data)
	{
		// Empty batches are skipped, and the cube type sent is taken from the first cube in the
		// batch only.
		if (data.isProtonium && data.cubes.Count > 0)
		{
			_protoniumDestroyedData.SetCubeCount(data.cubes.Count);
			_protoniumDestroyedData.SetPlayerId(data.playerId);
			_protoniumDestroyedData.SetCubeTypeId(data.cubes[0].GetCube().cubeType.ID);
			NetworkEventSender.DispatchEvent(RCNetwork.Events.NetworkEvent.AwardTeamBaseProtoniumDestroyedRequest, _protoniumDestroyedData);
		}
	}

	private void OnCubesDestroyed(BatchUpdateData data)
	{
		// Protonium cubes are excluded here; they are handled through OnCubesRemoved instead.
		if (data.isDestroyed && !data.isProtonium)
		{
			TeamBaseState.OnCubesDestroyed(data.hitOwnerId, data.cubes);
			ProtoniumRewards.AwardForDestroyedCubes(data.hitOwnerId, data.cubes, data.isFinal);
			InventoryHandler.HandleDestroyedCubes(data.hitOwnerId, data.cubes, data.isFinal);
			// The base is marked destroyed only after the final batch has gone through the
			// per-cube handlers, so that batch is counted first.
			if (data.isFinal)
			{
				TeamBaseState.OnBaseDestroyed();
			}
		}
	}

	private void OnCubesHit(int shooterId, int targetId, FasterList<BlockInfo> cubes, TargetType targetType)
	{
		// Three conditions must all hold to score: the target is registered as a player, it is not
		// the shooter, and the reported type is Player.
		if (TeamLookup.IsTargetOfType(TargetType.Player, targetId) && targetId != shooterId && targetType == TargetType.Player)
		{
			ScoreRecorder.RecordDestroyedCubes(shooterId, cubes);
		}
	}

	private TeamBaseProtoniumDestroyedData _protoniumDestroyedData;
	private bool _stopped;
}
