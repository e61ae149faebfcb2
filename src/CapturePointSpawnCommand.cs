/*
 * Builds the three capture points of a battle arena. For each capture point id, SpawnCapturePoint
 * places a prefab, named by a string-table entry, at that id's position and rotation. It then
 * builds an ECS entity from a CapturePointSetup and the prefab's CapturePointMonoBehaviour,
 * activates the object, and registers it with both target registries and the minimap. Last, it
 * dispatches a Spawned event. Inject must run before Execute, because Inject's `as` cast is the
 * only place _spawnData is set.
 */
using Simulation.BattleArena.CapturePoint;
using Simulation.Hardware.Weapons;
using Svelto.Command;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// Spawns the three capture points from CapturePointData, whose entityIds, positions and rotations
/// arrays must have at least three entries indexed by CapturePointId.
/// </summary>
internal sealed class CapturePointSpawnCommand : ICommand, Svelto.Command.Dispatcher.IInjectableCommand, IInjectableCommand<object>
{
	private CapturePointData    _spawnData;
	private IGameObjectFactory  _gameObjectFactory;
	private TargetLookup        _entityRegistry;
	private TargetRegistry      _targetRegistry;
	private IMinimapPresenter   _minimap;
	private MenuNavigator       _arenaState;
	private IEntityFactory      _entityFactory;
	private EventDispatcherType _dispatcher;

	[Inject]
	internal IGameObjectFactory  GameObjectFactory { private get { return _gameObjectFactory; } set { _gameObjectFactory = value; } }

	[Inject]
	public TargetLookup          EntityRegistry    { private get { return _entityRegistry;    } set { _entityRegistry    = value; } }

	[Inject]
	public TargetRegistry        TargetRegistry    { private get { return _targetRegistry;    } set { _targetRegistry    = value; } }

	[Inject]
	public IMinimapPresenter     Minimap  { private get { return _minimap;  } set { _minimap  = value; } }

	[Inject]
	public MenuNavigator         ArenaState        { private get { return _arenaState;        } set { _arenaState        = value; } }

	[Inject]
	public IEntityFactory        EntityFactory     { get { return _entityFactory;             } private set { _entityFactory     = value; } }

	[Inject]
	internal EventDispatcherType Dispatcher        { private get { return _dispatcher;        } set { _dispatcher        = value; } }

	public ICommand Inject(object value)
	{
		_spawnData = value as CapturePointData;
		return this;
	}

	public void Execute()
	{
		// Each call only reads _spawnData and the injected services, so the three points are built
		// independently, in the order Near, Middle, Far.
		SpawnCapturePoint(CapturePointId.Near);
		SpawnCapturePoint(CapturePointId.Middle);
		SpawnCapturePoint(CapturePointId.Far);
	}

	private void SpawnCapturePoint(CapturePointId capturePointId)
	{
		// The enum value serves as the array index, the entity id given to BuildEntity, the target
		// index and the minimap marker index, while the data's own entityId is used only for
		// TargetRegistry.
		int index    = (int)capturePointId;
		int entityId = _spawnData.entityIds[index];

		GameObject capturePoint = GameObjectFactory.Build(StringTable2.GetString(302742737));
		capturePoint.transform.position = _spawnData.positions[index];
		capturePoint.transform.rotation = _spawnData.rotations[index];

		CapturePointSetup setup = new CapturePointSetup();
		// The visual index follows the local team rather than the raw index, so both teams can see
		// their own side's point as "near".
		setup.SetVisualIndex(GetTeamRelativeIndex(index));
		setup.SetGameObject(capturePoint);
		setup.SetCaptureRadius(249.64f);
		setup.SetInitialState(CaptureState.Neutral);

		CapturePointMonoBehaviour capturePointBehaviour = capturePoint.GetComponent<CapturePointMonoBehaviour>();
		EntityFactory.BuildEntity(index, new EntityBuildData(new object[] { setup, capturePointBehaviour }));
		// The object is activated only after the entity has been built from its setup and
		// behaviour.
		capturePoint.SetActive(true);

		TargetRegistry.RegisterTarget(TargetType.CapturePoint, index, entityId);
		EntityRegistry.AddTarget(TargetType.CapturePoint, index, capturePoint);
		Minimap.MoveMarker(_spawnData.positions[index], index);

		CapturePointEvent capturePointEvent = new CapturePointEvent();
		capturePointEvent.Init(CapturePointEventType.Spawned, index, -1, -1);
		Dispatcher.Dispatch(ref capturePointEvent);
	}

	/// <summary>
	/// Swaps the end indices for local team 1: index 0 gives 2, 2 gives 0, and 1 stays 1. Every
	/// other team gets the index unchanged.
	/// </summary>
	private int GetTeamRelativeIndex(int index)
	{
		if (index == 0 && ArenaState.GetLocalTeam() == 1u)
			return 2;
		if (index == 2 && ArenaState.GetLocalTeam() == 1u)
			return 0;
		return index;
	}
}
