using System;
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.Context;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// Plays destruction sounds on pooled audio objects placed where machines or cubes were destroyed.
/// </summary>
internal sealed class CubeDestroyedAudioHandler : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
	void IDependenciesInjectedListener.OnDependenciesInjected()
	{
		EventBus.Subscribe(OnCubesDestroyed);
		EventBus.ajmn(OnMachineDestroyed);
		EventBus.AddTargetKilledListener(HandleInstancePair);
		audioObjectFactory = delegate()
		{
			return AudioObjectPool.AddRecycleOnDisableForAudio();
		};
		// Preallocates 50 pooled audio objects in pool 1, the same pool SpawnAudioObject draws
		// from.
		AudioObjectPool.Preallocate(1, 50, audioObjectFactory);
	}

	void Svelto.Context.IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		EventBus.Unsubscribe(OnCubesDestroyed);
		EventBus.ajmo(OnMachineDestroyed);
		EventBus.RemoveTargetKilledListener(HandleInstancePair);
	}

	[Inject]
	public DestructionEventBus EventBus { private get; set; }

	[Inject]
	public MachineLookupService TeamResolver { private get; set; }

	[Inject]
	public GameObjectPool AudioObjectPool { private get; set; }

	[Inject]
	public RigidbodyLookupService RigidbodyLookup { private get; set; }

	[Inject]
	internal BlockLookupService BlockLookup { private get; set; }

	[Inject]
	public TargetRegistry WeaponTargetChecker { private get; set; }

	private void HandleInstancePair(int instanceId, int otherInstanceId)
	{
		// Nothing plays when both ids match.
		if (instanceId != otherInstanceId)
		{
			// A player target gets an unpositioned sound; others get one at their machine's centre
			// of mass.
			if (WeaponTargetChecker.IsTargetOfType(TargetType.Player, instanceId))
			{
				Fabric.EventManager.Instance.PostEvent(StringTable2.GetString(302743371), Fabric.EventAction.PlaySound);
			}
			else
			{
				PlayEventAtMachine(instanceId);
			}
		}
	}

	private void PlayEventAtMachine(int instanceID)
	{
		int playerIDFromPlayerInstanceID = TeamResolver.GetPlayerId(TargetType.Player, instanceID);
		Rigidbody rigidbody = RigidbodyLookup.aglk(TargetType.Player, playerIDFromPlayerInstanceID);
		GameObject gameObject = SpawnAudioObject(rigidbody.worldCenterOfMass);
		Fabric.EventManager.Instance.PostEvent(StringTable2.GetString(302743410), Fabric.EventAction.PlaySound, gameObject);
	}

	private void OnCubesDestroyed(BatchUpdateData impacts)
	{
		// Final batches or batches with no blocks play nothing; the sound is placed at the first
		// block only.
		if (!impacts.isFinal && impacts.cubes.Count > 0)
		{
			GameObject gameObject = SpawnAudioObjectAtBlock(impacts.zgy, impacts.cubes[0]);
			PlayCubesDestroyedSound(impacts.cubes.Count, gameObject);
		}
	}

	private void OnMachineDestroyed(int instanceID)
	{
		int playerIDFromPlayerInstanceID = TeamResolver.GetPlayerId(TargetType.Player, instanceID);
		IMachineGridView machineGrid = BlockLookup.GetMachineGrid(TargetType.Player, playerIDFromPlayerInstanceID);
		HashSet<BlockInfo> blocks = machineGrid.__ncba3c0a1693f87fc463b68be();
		Rigidbody rigidbody = RigidbodyLookup.aglk(TargetType.Player, playerIDFromPlayerInstanceID);
		GameObject gameObject = SpawnAudioObject(rigidbody.worldCenterOfMass);
		PlayCubesDestroyedSound(blocks.Count, gameObject);
	}

	private GameObject SpawnAudioObjectAtBlock(Rigidbody body, BlockInfo impact)
	{
		Vector3 position = BlockPositionCalculator.wza(impact.GridPosition, body, TargetType.Player);
		GameObject gameObject = SpawnAudioObject(position);
		return gameObject;
	}

	private GameObject SpawnAudioObject(Vector3 position)
	{
		GameObject gameObject = AudioObjectPool.Use(1, audioObjectFactory);
		gameObject.SetActive(true);
		gameObject.transform.position = position;
		return gameObject;
	}

	/// <summary>
	/// Count is bucketed into five sound tiers by inclusive upper bounds: 5 plays the 1–5 sound, 6
	/// the 6–14 sound, 60 and above the top tier.
	/// </summary>
	private void PlayCubesDestroyedSound(float numberOfExplodedCube, GameObject blockGameObject)
	{
		string eventName = string.Empty;
		if (numberOfExplodedCube <= 5f)
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_1_5);
		}
		else if (numberOfExplodedCube <= 14f)
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_6_14);
		}
		else if (numberOfExplodedCube <= 35f)
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_15_35);
		}
		else if (numberOfExplodedCube <= 59f)
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_36_59);
		}
		else
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_60);
		}
		Fabric.EventManager.Instance.PostEvent(eventName, Fabric.EventAction.PlaySound, blockGameObject);
	}

	private Func<GameObject> audioObjectFactory;
}
