/*
 * Links world events to the team base state. After injection it subscribes to world switches, cube
 * destruction batches and target hits, and it unsubscribes from all three on framework
 * destruction. A world switch queues WaitUntilStopped, a player hit resets the base state, and a
 * final destroying batch marks the base destroyed.
 */
using System;
using Simulation.Hardware.Weapons;
using Svelto.Context;

internal sealed class WorldEventsBridge : TeamBaseRewardsController, IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
	public override void OnDependenciesInjected()
	{
		base.OnDependenciesInjected();
		WorldSwitchEvents.AddModeChangedListener(new Action<WorldSwitchMode>(OnWorldSwitch));
		BaseEvents.AddCubesDestroyedListener(new Action<BatchUpdateData>(OnBatchUpdate));
		PlayerSpawnEvents.AddTargetHitListener(new Action<TargetHitData>(OnTargetHit));
	}

	public override void OnFrameworkDestroyed()
	{
		base.OnFrameworkDestroyed();
		// New delegates over the same method and target compare equal, so these calls remove the
		// ones added earlier.
		WorldSwitchEvents.RemoveModeChangedListener(new Action<WorldSwitchMode>(OnWorldSwitch));
		BaseEvents.RemoveCubesDestroyedListener(new Action<BatchUpdateData>(OnBatchUpdate));
		PlayerSpawnEvents.RemoveTargetHitListener(new Action<TargetHitData>(OnTargetHit));
	}

	private void OnWorldSwitch(WorldSwitchMode mode)
	{
		WorldSwitchEvents.GetTaskCollection().Add(WaitUntilStopped());
	}

	private void OnTargetHit(TargetHitData hit)
	{
		if (TeamLookup.IsTargetOfType(TargetType.Player, hit.targetId))
		{
			TeamBaseState.Reset();
		}
	}

	private void OnBatchUpdate(BatchUpdateData data)
	{
		if (data.isDestroyed && data.isFinal)
		{
			TeamBaseState.OnBaseDestroyed();
		}
	}
}
