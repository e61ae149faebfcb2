/*
 * Plays destruction sounds for cube batches, whole machines and target kills, all reported through
 * the injected event bus. Handlers are attached once injection finishes and detached on framework
 * destruction. Positional sounds use pooled audio objects placed at a block's world position or a
 * machine's centre of mass. The sound event is chosen from the destroyed cube count, while a kill
 * of a Player-type target plays a sound with no source object.
 */
using System;
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.Context;
using Svelto.IoC;
using UnityEngine;

internal sealed class CubeDestroyedAudioHandler : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
	/// <summary>
	/// The factory is stored in a field so that Preallocate here and every later Use call hand the
	/// pool the same delegate.
	/// </summary>
	void IDependenciesInjectedListener.OnDependenciesInjected()
	{
		EventBus.Subscribe(OnCubesDestroyed);
		EventBus.AddMachineDestroyedListener(OnMachineDestroyed);
		EventBus.AddTargetKilledListener(HandleInstancePair);
		audioObjectFactory = delegate()
		{
			return AudioObjectPool.AddRecycleOnDisableForAudio();
		};
		AudioObjectPool.Preallocate(1, 50, audioObjectFactory);
	}

	void Svelto.Context.IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		EventBus.Unsubscribe(OnCubesDestroyed);
		EventBus.RemoveMachineDestroyedListener(OnMachineDestroyed);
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

	/// <summary>
	/// When the two ids are equal nothing plays. Otherwise a Player-type target gets a sound with
	/// no source object, and any other target gets a sound placed at its machine.
	/// </summary>
	private void HandleInstancePair(int instanceId, int otherInstanceId)
	{
		if (instanceId != otherInstanceId)
		{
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

	/// <summary>
	/// Maps the instance id to a player id, looks up that player's rigidbody and places the audio
	/// object at its worldCenterOfMass.
	/// </summary>
	private void PlayEventAtMachine(int instanceID)
	{
		int playerId = TeamResolver.GetPlayerId(TargetType.Player, instanceID);
		Rigidbody rigidbody = RigidbodyLookup.GetRigidbody(TargetType.Player, playerId);
		GameObject audioObject = SpawnAudioObject(rigidbody.worldCenterOfMass);
		Fabric.EventManager.Instance.PostEvent(StringTable2.GetString(302743410), Fabric.EventAction.PlaySound, audioObject);
	}

	private void OnCubesDestroyed(BatchUpdateData batch)
	{
		// Final batches or batches with no blocks play nothing; the sound is placed at the first
		// block only.
		if (!batch.isFinal && batch.cubes.Count > 0)
		{
			// The position comes from the first block's grid position, converted to world space
			// through the batch's body.
			GameObject audioObject = SpawnAudioObjectAtBlock(batch.body, batch.cubes[0]);
			PlayCubesDestroyedSound(batch.cubes.Count, audioObject);
		}
	}

	/// <summary>
	/// Uses the number of cells the machine grid reports as occupied when the event arrives as the
	/// cube count. For example, 40 occupied cells selects the 36–59 sound.
	/// </summary>
	private void OnMachineDestroyed(int instanceID)
	{
		int playerId = TeamResolver.GetPlayerId(TargetType.Player, instanceID);
		IMachineGridView machineGrid = BlockLookup.GetMachineGrid(TargetType.Player, playerId);
		HashSet<BlockInfo> blocks = machineGrid.GetOccupiedCells();
		Rigidbody rigidbody = RigidbodyLookup.GetRigidbody(TargetType.Player, playerId);
		GameObject audioObject = SpawnAudioObject(rigidbody.worldCenterOfMass);
		PlayCubesDestroyedSound(blocks.Count, audioObject);
	}

	private GameObject SpawnAudioObjectAtBlock(Rigidbody body, BlockInfo block)
	{
		Vector3 position = BlockPositionCalculator.GetCellWorldPosition(block.GridPosition, body, TargetType.Player);
		return SpawnAudioObject(position);
	}

	/// <summary>
	/// Takes an object from the pool using the same id and factory given to Preallocate, activates
	/// it and moves it to the position. Callers pass it to PostEvent as the sound's source.
	/// </summary>
	private GameObject SpawnAudioObject(Vector3 position)
	{
		GameObject audioObject = AudioObjectPool.Use(1, audioObjectFactory);
		audioObject.SetActive(true);
		audioObject.transform.position = position;
		return audioObject;
	}

	/// <summary>
	/// Each bound is inclusive. A count of 5 selects 1_5, 6 and 14 select 6_14, 15 selects 15_35,
	/// 59 selects 36_59, and 60 or more selects 60. Counts of zero or below also fall into the
	/// first bucket.
	/// </summary>
	private void PlayCubesDestroyedSound(float cubeCount, GameObject audioObject)
	{
		string eventName = string.Empty;
		if (cubeCount <= 5f)
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_1_5);
		}
		else if (cubeCount <= 14f)
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_6_14);
		}
		else if (cubeCount <= 35f)
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_15_35);
		}
		else if (cubeCount <= 59f)
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_36_59);
		}
		else
		{
			eventName = AudioFabricEvent.Name(AudioFabricGameEvents.CubesDestroyed_60);
		}
		Fabric.EventManager.Instance.PostEvent(eventName, Fabric.EventAction.PlaySound, audioObject);
	}

	/// <summary>
	/// Assigned in OnDependenciesInjected, so spawning needs injection to have completed first.
	/// </summary>
	private Func<GameObject> audioObjectFactory;
}
