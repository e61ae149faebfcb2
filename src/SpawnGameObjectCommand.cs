using Simulation.Hardware.Weapons;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// Creates an object at a grid position and announces its instance id.
/// </summary>
internal sealed class SpawnGameObjectCommand : ICommand, IInjectableCommand
{
	public ICommand Inject(object shot)
	{
		spawnData = (shot as SpawnRequestData);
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
		int objectId = spawnData.lwy;
		Byte3 gridPosition = spawnData.lwz;
		GameObject gameObject = ObjectFactory.mps(gridPosition, objectId);
		// Nothing is dispatched when the factory returns null or a destroyed Unity object.
		if (!IsMissing(gameObject))
		{
			int instanceId = gameObject.GetInstanceID();
			ObjectSpawnedDispatcher.Dispatch(ref instanceId);
		}
	}

	private bool IsMissing(GameObject blockGameObject)
	{
		return blockGameObject == null;
	}

	private SpawnRequestData spawnData;
}
