using System;
using Simulation.Hardware.Weapons;
using Svelto.Context;

internal sealed class WorldEventsBridge : TeamBaseRewardsController, IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
	/// <summary>
	/// Each subscription here must be matched by an unsubscribe in OnFrameworkDestroyed, or the
	/// handlers outlive the context.
	/// </summary>
	public override void OnDependenciesInjected()
	{
		WorldSwitchEvents.__nef96f4361c08c3cc5d666f01(new Action<WorldSwitchMode>(OnWorldSwitch));
		BaseEvents.ajmp(new Action<BatchUpdateData>(OnBatchUpdate));
		PlayerSpawnEvents.abpk(new Action<TargetHitData>(OnTargetHit));
	}

	public override void OnFrameworkDestroyed()
	{
		WorldSwitchEvents.__n2fe3ced14a01d9ad2f4b9902(new Action<WorldSwitchMode>(OnWorldSwitch));
		BaseEvents.ajmq(new Action<BatchUpdateData>(OnBatchUpdate));
		PlayerSpawnEvents.abpl(new Action<TargetHitData>(OnTargetHit));
	}

	private void OnWorldSwitch(WorldSwitchMode mode)
	{
		// Adds the stop routine to the switch's wait list, so the switch waits for it to finish.
		WorldSwitchEvents.__nd84fa97dc927c7b6f4c03d49().Add(WaitUntilStopped());
	}

	private void OnTargetHit(TargetHitData hit)
	{
		if (TeamLookup.agwr(TargetType.Player, hit.fwp))
		{
			TeamBaseState.aetd();
		}
	}

	private void OnBatchUpdate(BatchUpdateData data)
	{
		// Both flags must be set before the team base state changes.
		if (data.zgs && data.zgt)
		{
			TeamBaseState.aetf();
		}
	}
}
