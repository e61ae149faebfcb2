/*
 * Creates an object from the injected request's grid position and object id, then dispatches its
 * instance id to spawn listeners when creation produced an object. Inject must run before Execute.
 */
using Simulation.Hardware.Weapons;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.IoC;
using UnityEngine;

internal sealed class SpawnGameObjectCommand : ICommand, IInjectableCommand
{
	public ICommand Inject(object value)
	{
		spawnData = (value as SpawnRequestData);
		return this;
	}

	[Inject]
	public BlockLookupService SpawnAnchor { private get; set; }

	[Inject]
	public SceneSettingsService SceneSettings { private get; set; }

	[Inject]
	public MachineLookupService TeamResolver { private get; set; }

	[Inject]
	public ObjectFactoryService ObjectFactory { private get; set; }

	[Inject]
	public ObjectSpawnedDispatcher ObjectSpawnedDispatcher { private get; set; }

	public void Execute()
	{
		GameObject spawned = ObjectFactory.CreateObject(spawnData.gridPosition, spawnData.objectId);
		if (!IsMissing(spawned))
		{
			int instanceId = spawned.GetInstanceID();
			// The instance id is copied into a local first, because passing by ref needs a
			// variable.
			ObjectSpawnedDispatcher.Dispatch(ref instanceId);
		}
	}

	/// <summary>
	/// Unity's overloaded == makes a destroyed object compare equal to null, so it also counts as
	/// missing.
	/// </summary>
	private bool IsMissing(GameObject spawned)
	{
		return spawned == null;
	}

	private SpawnRequestData spawnData;
}
